/*
 * Grades a student's PowerPoint file against an answer file by running 53 independent score points
 * and returning a JSON summary. Check opens the user document through Common.OpenDoc, and only if
 * that works opens the answer document. Only when both are open does it build each ScorePoint from
 * a CheckPrs comparison of the two documents. Several comparisons take an inline delegate that
 * reduces a PresentationDocument to a JObject of keys, built with GetPrs and Common helpers. Each
 * point is configured, its result appended to data, its user score added to totalScore and its
 * messages merged into wrongInfo, all inside its own try, so one failure is recorded and the rest
 * still run. After both documents are closed, the accumulated arrays, score and count are packed
 * into one results object.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Drawing.Imaging;
using System.Collections;
using System.Security.AccessControl;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using DocumentFormat.OpenXml.VariantTypes;
using ForegroundColor = DocumentFormat.OpenXml.Spreadsheet.ForegroundColor;
using Break = DocumentFormat.OpenXml.Wordprocessing.Break;
using Run = DocumentFormat.OpenXml.Drawing.Run;
using Text = DocumentFormat.OpenXml.Drawing.Text;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
namespace Ppt.Questions
{
    /// <summary>
    /// Keeps its accumulators and both open documents in instance fields, so one instance serves
    /// one Check call. The arrays and totalScore are never cleared. A second call would also reach
    /// results.Add("Score", ...) with that key already present, and Newtonsoft's JObject.Add throws
    /// on an existing key.
    /// </summary>
    class question_154688
    {
        /// <summary>
        /// The object Check returns. It is filled only at the very end, after both documents are
        /// closed, with "data", "OpenDocErrors" and "WrongInfo" only when non-empty, and "Score",
        /// "Count" and "Style" in every case.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry per score point that got as far as data.Add. Its length becomes "Count",
        /// so a point that throws before that is missing from both data and Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every message Common.OpenDoc yields, user document first and then answer
        /// document. It is reported under "OpenDocErrors" only when it holds at least one item.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the failure lines from every score point, plus one "评分点&lt;id&gt;异常!(message)"
        /// line for each point that threw. It is reported under "WrongInfo" only when non-empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that reach that call. The setTotalScore
        /// values below add up to 20.0 over the 53 points: section 2 gives 2.6, 3 gives 0.7, 4
        /// gives 1.2, 5 gives 2.5, 6 gives 0.8, 7 gives 1.6, 8 gives 4.0, 9 gives 0.8, 10 gives
        /// 2.3, 11 gives 1.9 and 12 gives 1.6.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Both this name and answer_file are "PPT.pptx". Each is handed to Common.OpenDoc along
        /// with the matching user or answer path.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Assigned through ref by Common.OpenDoc and then passed by ref into every CheckPrs call
        /// and every delegate. It is closed only inside the block that found it non-null.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;
        /// <summary>
        /// Returns the fixed string "available". It reads no state and has no other outcome.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /**题目和对应得分点处理函数***/
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            
            //打开文档，返回一个或者空的错误信息数组，当返回的数组不为空时，说明无法打开文档，需要把错误信息返回
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Errors are copied one by one into the shared openDocErrors array. That way the
                // answer document's errors can be appended to the same list afterwards.
                openDocErrors.Add(item);
            }
            // The answer file is opened only after the user file opened. If the user file fails,
            // nothing else runs, and results carry the open errors plus Score 0 and Count 0.
            if (user_doc != null)
            {
                // Opens the answer document through the same helper. Any messages it yields are
                // added after the user document's messages.
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }
                // Every score point reads both documents, so the whole grading block is skipped
                // when the answer file failed. In that case only the user document is closed
                // afterwards.
                if (answer_doc != null)
                {  
                    
                    //设置评分点信息，包括评分点Id、考点位置、需要执行的方法、以及方法的参数
                    try
                    {
                        // Point 2.1 compares slide count and text. The delegate first collects
                        // title-placeholder properties of slides 1 to 7, keeping only the keys
                        // "1_sp" to "7_sp". It then merges in body-placeholder properties of
                        // slides 1, 3, 4, 5 and 6 named "副标题", "文本" or "内容", filtered to the
                        // "N_sp_txBody" keys. Last it adds "sldIdLst", the number of slide ids.
                        ScorePoint scorePoint1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate(ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            JObject temp = new JObject();
                            temp = GetPrs.GetShapeProperties(ref doc, new List<int>(new int[] { 1, 2, 3, 4, 5, 6, 7 }), "", "title", new List<string>(new string[] { "标题", "Title" }), 1, new List<string>(new string[] { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" }));
                            // temp.Add throws on a key that is already present, so the body key
                            // filter must stay disjoint from the title key filter. Otherwise every
                            // run would end in the 2.1 exception message.
                            foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int>(new int[] { 1, 3, 4, 5, 6 }), "", "body", new List<string>(new string[] { "副标题","文本","内容" }), 1, new List<string>(new string[] { "1_sp_txBody", "3_sp_txBody", "4_sp_txBody", "5_sp_txBody", "6_sp_txBody"})))
                            {
                                temp.Add(item.Key, item.Value);
                            }
                            // Counts the children of the presentation's slide id list with LINQ
                            // Count(). With eight slides the value is 8 and must equal the answer
                            // document's count under CheckMode.Equal.
                            temp.Add("sldIdLst", doc.PresentationPart.Presentation.SlideIdList.Count());
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        // Same setup sequence for every point. The description and wrong-info
                        // template are the texts shown to the student, the solution stays empty,
                        // setTotalScore sets what the point is worth, and the marking mode is
                        // identical for all 53 points. All setters run before getResult,
                        // getUserScore and getWrongInfo are read.
                        scorePoint1.setDescription("PPT.pptx中，应共包含8张幻灯片，且每张幻灯片中的文本内容应与“PPT_素材.docx”中相对应的一致");
                        
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(0.4);
                        scorePoint1.setWrongInfoTemplet("当前演示文稿未包含8张幻灯片，或者幻灯片中的内容与“PPT_素材.docx”中的不一致");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Appending the result before adding the score means a point whose
                        // getUserScore or getWrongInfo throws is already in data and Count. Its
                        // score is then not added, and the catch adds an exception line.
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (string item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // On an exception the point contributes nothing to totalScore and usually
                        // nothing to data. The line records the point id and e.Message, so the
                        // failing check can be found in the output.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    
                    try
                    {
                        ScorePoint scorePoint2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Point 2.2 uses GetBold's JObject unchanged. It covers body
                            // placeholders named "副标题", "内容" or "文本" on slides 1, 4, 5 and 6.
                            // CheckMode.Equal then compares the user's bold settings with the
                            // answer's.
                            return GetPrs.GetBold(ref doc, new List<int>(new int[] { 1, 4, 5, 6 }), "", "body", new List<string>(new string[] { "副标题", "内容", "文本" }), 1);
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint2.setDescription("PPT.pptx中，应为所有幻灯片设置“重置”");

                        scorePoint2.setSolution("");
                        scorePoint2.setTotalScore(0.4);
                        scorePoint2.setWrongInfoTemplet("当前未“重置”幻灯片");
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (string item in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 2.3 compares the theme of each of slides 1 to 8. The template uses
                        // {key} and {userValue}, so a failing slide can be named together with the
                        // theme it currently has.
                        ScorePoint scorePoint3 = new ScorePoint("2.3", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc,new List<int> { 1,2,3,4,5,6,7,8 }, "", CheckPrs.CheckMode.Equal));
                        scorePoint3.setDescription("PPT.pptx中，应为所有幻灯片应用“风格.thmx”的主题");

                        scorePoint3.setSolution("");
                        scorePoint3.setTotalScore(0.3);
                        scorePoint3.setWrongInfoTemplet("当前第{key}张幻灯片的主题为“{userValue}”");
                        scorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3.getResult());
                        totalScore += scorePoint3.getUserScore();
                        foreach (string item in scorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    
                    
                    try
                    {
                        // Layout is checked in five groups, each worth 0.3: slide 1 here, then
                        // slides 2, 3, 5 and 6, slide 4, slide 7 and slide 8. A wrong layout on
                        // one slide therefore costs only its own group.
                        ScorePoint scorePoint6 = new ScorePoint("2.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1}, false, CheckPrs.CheckMode.Equal));
                        scorePoint6.setDescription("PPT.pptx中，第1张幻灯片版式应修改为“标题幻灯片”");
                        scorePoint6.setSolution("");
                        scorePoint6.setTotalScore(0.3);
                        scorePoint6.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6.getResult());
                        totalScore += scorePoint6.getUserScore();
                        foreach (string item in scorePoint6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // This group spans four slides, so its template carries {key} to name the
                        // slide with the wrong layout. The other groups hold one slide and name
                        // only {userValue}.
                        ScorePoint scorePoint7 = new ScorePoint("2.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2, 3, 5, 6 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint7.setDescription("PPT.pptx中，第2、3、5、6张幻灯片版式应修改为“标题和内容”");
                        scorePoint7.setSolution("");
                        scorePoint7.setTotalScore(0.3);
                        scorePoint7.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                        scorePoint7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7.getResult());
                        totalScore += scorePoint7.getUserScore();
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.6 covers slide 4 only. It uses the same false flag and Equal
                        // mode as the other layout groups.
                        ScorePoint scorePoint8 = new ScorePoint("2.6", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint8.setDescription("PPT.pptx中，第4张幻灯片版式应修改为“两栏内容”");
                        scorePoint8.setSolution("");
                        scorePoint8.setTotalScore(0.3);
                        scorePoint8.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8.getResult());
                        totalScore += scorePoint8.getUserScore();
                        foreach (string item in scorePoint8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.7 checks slide 7 alone. Its message reports only the layout the
                        // user currently has.
                        ScorePoint scorePoint9 = new ScorePoint("2.7", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint9.setDescription("PPT.pptx中，第7张幻灯片版式应修改为“仅标题”");
                        scorePoint9.setSolution("");
                        scorePoint9.setTotalScore(0.3);
                        scorePoint9.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint9.getResult());
                        totalScore += scorePoint9.getUserScore();
                        foreach (string item in scorePoint9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
              
                    try
                    {
                        // Point 2.8 is the only layout template that also shows {refValue}, the
                        // expected layout, next to the user's current one.
                        ScorePoint scorePoint10 = new ScorePoint("2.8", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint10.setDescription("PPT.pptx中，第8张幻灯片版式应修改为“空白”");
                        scorePoint10.setSolution("");
                        scorePoint10.setTotalScore(0.3);
                        scorePoint10.setWrongInfoTemplet("当前第8张幻灯片的版式未设置为“{refValue}”，当前版式为“{userValue}”");
                        scorePoint10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10.getResult());
                        totalScore += scorePoint10.getUserScore();
                        foreach (string item in scorePoint10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.1 uses CheckImage mode on the "image_hash" key of a picture on
                        // slide 1. The four numbers after the slide index are the region
                        // arguments. The same kind of region arguments appear in every picture
                        // lookup below.
                        ScorePoint scorePoint13 = new ScorePoint("3.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 1,0, 0, 8096000, 6858000, new List<string>(new string[] { "image_hash"}), CheckPrs.CheckMode.CheckImage));
                        scorePoint13.setDescription("PPT.pptx中，应参照“参考图片.docx”，在第1张幻灯片中插入“图片1.png”，并适当调整位置");
                        scorePoint13.setSolution("");
                        scorePoint13.setTotalScore(0.4);
                        scorePoint13.setWrongInfoTemplet("当前第1张幻灯片中未插入“图片1.png”，或者图片的位置未适当调整");
                        scorePoint13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint13.getResult());
                        totalScore += scorePoint13.getUserScore();
                        foreach (string item in scorePoint13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint14 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Passing null as the key list requests the picture's properties
                            // without a filter. This lets the loop below inspect every key that
                            // GetPicturePropertiesInSlide produced.
                            JObject result = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, 0, 0, 8096000, 6858000, null);
                            int lnNum = 0;
                            int effectLstNum = 0;
                            // A key containing "spPr_ln" with a non-empty value counts as an
                            // outline. Otherwise, a key containing "spPr_effectLst" with a
                            // non-empty value counts as an effect. For example, one non-empty
                            // outline key and no effect keys give lnNum 1, effectLstNum 0, and the
                            // flag is set.
                            foreach (var item in result)
                            {
                                if (item.Key.Contains("spPr_ln") && item.Value.ToString().Length > 0)
                                {
                                    lnNum += 1;
                                }
                                else if (item.Key.Contains("spPr_effectLst") && item.Value.ToString().Length > 0)
                                {
                                    effectLstNum += 1;
                                }
                            }
                            // Either an outline or an effect is enough to set "effectLst". With
                            // neither, the delegate returns an empty object, so the user document
                            // scores only if the answer document yields an empty object too.
                            if ((lnNum + effectLstNum) > 0)
                            {
                                JO1["effectLst"] = true;
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint14.setDescription("PPT.pptx中，应为第1张幻灯片中的图片应用一种图片效果");
                        scorePoint14.setSolution("");
                        scorePoint14.setTotalScore(0.3);
                        scorePoint14.setWrongInfoTemplet("当前第1张幻灯片中的图片未设置一种图片效果");
                        scorePoint14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint14.getResult());
                        totalScore += scorePoint14.getUserScore();
                        foreach (string item in scorePoint14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    //SmartArt
                    try
                    {
                        // Point 4.1 compares the layout part of the first SmartArt found in the
                        // given region of slide 2.
                        ScorePoint scorePoint17 = new ScorePoint("4.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,1, CheckPrs.CheckMode.Equal));
                        scorePoint17.setDescription("PPT.pptx中，第2张幻灯片标题下的文字应转换为“垂直曲形列表”的SmartArt图形");
                        scorePoint17.setSolution("");
                        scorePoint17.setTotalScore(0.4);
                        scorePoint17.setWrongInfoTemplet("当前第2张幻灯片标题下的文字未转换为“垂直曲形列表”布局的SmartArt图形");
                        scorePoint17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint17.getResult());
                        totalScore += scorePoint17.getUserScore();
                        foreach (string item in scorePoint17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    
                    try
                    {
                        // Point 4.2 looks up the SmartArt style with region bounds that start at
                        // -360000 and extend 360000 past the others on every side. The region is
                        // wider than the one 4.1 uses.
                        ScorePoint scorePoint18 = new ScorePoint("4.2", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint18.setDescription("PPT.pptx中，应为第2张幻灯片中的SmartArt图形应用“白色轮廓”的样式");
                        scorePoint18.setSolution("");
                        scorePoint18.setTotalScore(0.4);
                        scorePoint18.setWrongInfoTemplet("当前第2张幻灯片中标题下方的SmartArt未应用“白色轮廓”样式");
                        scorePoint18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint18.getResult());
                        totalScore += scorePoint18.getUserScore();
                        foreach (string item in scorePoint18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint20 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // The data part comes from the first SmartArt in the region on slide
                            // 2. If none is found, the delegate returns an empty object.
                            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000, 1);
                            if (dataPart != null)
                            {
                                // Only points with some inner text are visited, so empty
                                // placeholder points of the diagram add no keys.
                                foreach (var point in dataPart.DataModelRoot.PointList.Elements<Point>().Where(p => p.InnerText.Length > 0))
                                {
                                    string text = "";
                                    // Only the first paragraph of a point is read. Text in later
                                    // paragraphs of the same point never reaches the key.
                                    Paragraph paragraph = point.Descendants<Paragraph>().FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        foreach (Run run in paragraph.Elements<Run>())
                                        {
                                            // A run counts only if its first East Asian font has
                                            // typeface "幼圆". A run without one compares null
                                            // against that string and is skipped. For a paragraph
                                            // with runs "A" in 幼圆 and "B" in another face, the key
                                            // becomes "A".
                                            if (run.Descendants<EastAsianFont>().FirstOrDefault()?.Typeface.ToString() == "幼圆")
                                            {
                                                text += run.InnerText;
                                            }
                                        }
                                    }
                                    // Each point whose qualifying text is non-empty becomes a key
                                    // with value true. Two points with identical qualifying text
                                    // would make JO1.Add throw, which ends in the 4.3 exception
                                    // message.
                                    if (text.Length > 0)
                                    {
                                        JO1.Add(text, true);
                                    }
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint20.setDescription("PPT.pptx中，第2张幻灯片中的SmartArt图形中的文字字体应为“幼圆”");
                        scorePoint20.setSolution("");
                        scorePoint20.setTotalScore(0.4);
                        // The template names {key}, and the keys are the qualifying texts
                        // themselves. A message therefore quotes the SmartArt text that was found
                        // or expected.
                        scorePoint20.setWrongInfoTemplet("当前SmartArt中文本“{key}”的字体未设置为“幼圆”");
                        scorePoint20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint20.getResult());
                        totalScore += scorePoint20.getUserScore();
                        foreach (string item in scorePoint20.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    /**表格**/
                    try
                    {
                        // Point 5.1 compares the 16 cell keys of a 4×4 grid, written as "row_col"
                        // followed by "tc". Extra rows or columns in the user's table are not part
                        // of the key list.
                        ScorePoint scorePoint24 = new ScorePoint("5.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12552000, 7218000, 1, new List<string>(new string[] { "1_1tc", "1_2tc", "1_3tc", "1_4tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "3_1tc", "3_2tc", "3_3tc", "3_4tc", "4_1tc", "4_2tc", "4_3tc", "4_4tc" }), CheckPrs.CheckMode.Equal));
                        scorePoint24.setDescription("PPT.pptx中，第3张幻灯片下的文字应转换为表格，表格内容参照“参考图片.docx”");
                        scorePoint24.setSolution("");
                        scorePoint24.setTotalScore(0.4);
                        scorePoint24.setWrongInfoTemplet("当前标题下方的文本未转换为表格，或者表格的内容未设置正确");
                        scorePoint24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint24.getResult());
                        totalScore += scorePoint24.getUserScore();
                        foreach (string item in scorePoint24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    
                    try
                    {
                        // Point 5.2 uses CheckMode.Has instead of Equal. The table only needs a
                        // style id present, whatever style it names.
                        ScorePoint scorePoint25 = new ScorePoint("5.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>(new string[] { "tblPr_tableStyleId" }), CheckPrs.CheckMode.Has));
                        scorePoint25.setDescription("PPT.pptx中，应为第3张幻灯片中的表格应用一种表格样式");
                        scorePoint25.setSolution("");
                        scorePoint25.setTotalScore(0.3);
                        scorePoint25.setWrongInfoTemplet("当前表格未应用一种表格样式");
                        scorePoint25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint25.getResult());
                        totalScore += scorePoint25.getUserScore();
                        foreach (string item in scorePoint25.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 5.3 compares the row count together with the firstRow, firstCol
                        // and bandRow flags of the table on slide 3. Any mismatch among the four
                        // fails the point.
                        ScorePoint scorePoint26 = new ScorePoint("5.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>(new string[] { "tbl_tr_cnt", "tblPr_firstRow", "tblPr_firstCol", "tblPr_bandRow" }), CheckPrs.CheckMode.Equal));
                        scorePoint26.setDescription("PPT.pptx中，应为第3张幻灯片中的表格设置取消表格的“标题行、第一列和镶边行”");
                        scorePoint26.setSolution("");
                        scorePoint26.setTotalScore(0.4);
                        scorePoint26.setWrongInfoTemplet("当前第3张幻灯片中的表格未取消“标题行、第一列和镶边行”");
                        scorePoint26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint26.getResult());
                        totalScore += scorePoint26.getUserScore();
                        foreach (string item in scorePoint26.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 5.4 compares only the bandCol flag, so it is graded separately
                        // from the three flags in 5.3.
                        ScorePoint scorePoint27 = new ScorePoint("5.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>(new string[] { "tblPr_bandCol" }), CheckPrs.CheckMode.Equal));
                        scorePoint27.setDescription("PPT.pptx中，应为第3张幻灯片中的表格应用“镶边列”");
                        scorePoint27.setSolution("");
                        scorePoint27.setTotalScore(0.4);
                        scorePoint27.setWrongInfoTemplet("当前表格未设置“镶边列”");
                        scorePoint27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint27.getResult());
                        totalScore += scorePoint27.getUserScore();
                        foreach (string item in scorePoint27.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 5.5 compares two keys for each of the 16 cells: the alignment of
                        // paragraph 0 and the cell's vertical anchor. That makes 32 keys, and
                        // every one must match.
                        ScorePoint scorePoint28 = new ScorePoint("5.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>(new string[] { "1_1tc_txBody_p0_pPr_algn", "1_1tc_tcPr_anchor", "1_2tc_txBody_p0_pPr_algn", "1_2tc_tcPr_anchor", "1_3tc_txBody_p0_pPr_algn", "1_3tc_tcPr_anchor", "1_4tc_txBody_p0_pPr_algn", "1_4tc_tcPr_anchor", "2_1tc_txBody_p0_pPr_algn", "2_1tc_tcPr_anchor", "2_2tc_txBody_p0_pPr_algn", "2_2tc_tcPr_anchor", "2_3tc_txBody_p0_pPr_algn", "2_3tc_tcPr_anchor", "2_4tc_txBody_p0_pPr_algn", "2_4tc_tcPr_anchor", "3_1tc_txBody_p0_pPr_algn", "3_1tc_tcPr_anchor", "3_2tc_txBody_p0_pPr_algn", "3_2tc_tcPr_anchor", "3_3tc_txBody_p0_pPr_algn", "3_3tc_tcPr_anchor", "3_4tc_txBody_p0_pPr_algn", "3_4tc_tcPr_anchor", "4_1tc_txBody_p0_pPr_algn", "4_1tc_tcPr_anchor", "4_2tc_txBody_p0_pPr_algn", "4_2tc_tcPr_anchor", "4_3tc_txBody_p0_pPr_algn", "4_3tc_tcPr_anchor", "4_4tc_txBody_p0_pPr_algn", "4_4tc_tcPr_anchor" }), CheckPrs.CheckMode.Equal));
                        scorePoint28.setDescription("PPT.pptx中，第3张幻灯片中的表格文本对齐方式应为水平垂直方向都“居中”");
                        scorePoint28.setSolution("");
                        scorePoint28.setTotalScore(0.4);
                        scorePoint28.setWrongInfoTemplet("当前表格中的文本对齐方式未设置为水平垂直均“居中”");
                        scorePoint28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint28.getResult());
                        totalScore += scorePoint28.getUserScore();
                        foreach (string item in scorePoint28.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 5.6 compares the East Asian and Latin typefaces of run 0 in
                        // paragraph 0 of each of the 16 cells. Later runs or paragraphs in a cell
                        // are not checked.
                        ScorePoint scorePoint29 = new ScorePoint("5.6", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string>(new string[] { "1_1tc_txBody_p0_r0_rPr_ea_typeface", "1_1tc_txBody_p0_r0_rPr_latin_typeface", "1_2tc_txBody_p0_r0_rPr_ea_typeface", "1_2tc_txBody_p0_r0_rPr_latin_typeface", "1_3tc_txBody_p0_r0_rPr_ea_typeface", "1_3tc_txBody_p0_r0_rPr_latin_typeface", "1_4tc_txBody_p0_r0_rPr_ea_typeface", "1_4tc_txBody_p0_r0_rPr_latin_typeface", "2_1tc_txBody_p0_r0_rPr_ea_typeface", "2_1tc_txBody_p0_r0_rPr_latin_typeface", "2_2tc_txBody_p0_r0_rPr_ea_typeface", "2_2tc_txBody_p0_r0_rPr_latin_typeface", "2_3tc_txBody_p0_r0_rPr_ea_typeface", "2_3tc_txBody_p0_r0_rPr_latin_typeface", "2_4tc_txBody_p0_r0_rPr_ea_typeface", "2_4tc_txBody_p0_r0_rPr_latin_typeface", "3_1tc_txBody_p0_r0_rPr_ea_typeface", "3_1tc_txBody_p0_r0_rPr_latin_typeface", "3_2tc_txBody_p0_r0_rPr_ea_typeface", "3_2tc_txBody_p0_r0_rPr_latin_typeface", "3_3tc_txBody_p0_r0_rPr_ea_typeface", "3_3tc_txBody_p0_r0_rPr_latin_typeface", "3_4tc_txBody_p0_r0_rPr_ea_typeface", "3_4tc_txBody_p0_r0_rPr_latin_typeface", "4_1tc_txBody_p0_r0_rPr_ea_typeface", "4_1tc_txBody_p0_r0_rPr_latin_typeface", "4_2tc_txBody_p0_r0_rPr_ea_typeface", "4_2tc_txBody_p0_r0_rPr_latin_typeface", "4_3tc_txBody_p0_r0_rPr_ea_typeface", "4_3tc_txBody_p0_r0_rPr_latin_typeface", "4_4tc_txBody_p0_r0_rPr_ea_typeface", "4_4tc_txBody_p0_r0_rPr_latin_typeface" }), CheckPrs.CheckMode.Equal));
                        scorePoint29.setDescription("PPT.pptx中，第3张幻灯片中的表格中文字体应修改为“幼圆”，英文字体为“Arial”");
                        scorePoint29.setSolution("");
                        scorePoint29.setTotalScore(0.3);
                        scorePoint29.setWrongInfoTemplet("当前表格中的文本的中文字体未设置为“幼圆”，或者西文字体未设置为“Arial”");
                        scorePoint29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint29.getResult());
                        totalScore += scorePoint29.getUserScore();
                        foreach (string item in scorePoint29.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint30 = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            string defaultSize = "";
                            // The fallback size is read from the Level1 paragraph properties in
                            // the "other" text style of the last slide master part. If that level
                            // has no default run properties or no size, the fallback stays the
                            // empty string.
                            DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties level1 = doc.PresentationPart.SlideMasterParts.Last().SlideMaster.TextStyles.OtherStyle.Level1ParagraphProperties;
                            if (level1.Elements<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>().Any())
                            {
                                DocumentFormat.OpenXml.Drawing.DefaultRunProperties defaultRunProperties = level1.Elements<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>().First();
                                if (defaultRunProperties.FontSize != null)
                                {
                                    defaultSize = defaultRunProperties.FontSize.InnerText;
                                }
                            }
                            // Locates the graphic frame holding the table on slide 3. Without one,
                            // JO1 stays empty.
                            DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 3, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Drawing.TableRow> rows = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First().Elements<DocumentFormat.OpenXml.Drawing.TableRow>();
                                // Rows and columns are numbered from 1, so the cell in the second
                                // row and third column gets the key "2_3".
                                for (int row = 1; row <= rows.Count(); row++)
                                {
                                    IEnumerable<DocumentFormat.OpenXml.Drawing.TableCell> cells = rows.ElementAt(row - 1).Elements<DocumentFormat.OpenXml.Drawing.TableCell>();
                                    for (int col = 1; col <= cells.Count(); col++)
                                    {
                                        OpenXmlElement cell = cells.ElementAt(col - 1);
                                        // Each cell starts from the master default. An
                                        // end-paragraph size then overrides it, and the first
                                        // run's size overrides both, so the most specific size
                                        // found wins.
                                        string size = defaultSize;
                                        DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties endRunProperties = cell.Descendants<DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties>().FirstOrDefault();
                                        if (endRunProperties?.FontSize != null)
                                        {
                                            size = endRunProperties.FontSize.InnerText;
                                        }
                                        DocumentFormat.OpenXml.Drawing.RunProperties runProperties = cell.Descendants<DocumentFormat.OpenXml.Drawing.RunProperties>().First();
                                        if (runProperties?.FontSize != null)
                                        {
                                            size = runProperties.FontSize.InnerText;
                                        }
                                        JO1.Add(row.ToString() + "_" + col.ToString(), size);
                                    }
                                }
                            }
                            // DrawingML font sizes are in hundredths of a point, so "1800" is 18
                            // pt. Every other size is turned into true. A cell still at "1800"
                            // therefore stays a string and fails wherever the answer has true. A
                            // cell at 2000 becomes true and passes against any non-1800 answer
                            // size.
                            foreach (var item in JO1)
                            {
                                if (item.Value.ToString() != "1800")
                                {
                                    JO1[item.Key] = true;
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint30.setDescription("PPT.pptx中，第3张幻灯片中的表格的字号应做适当调整");
                        scorePoint30.setSolution("");
                        scorePoint30.setTotalScore(0.3);
                        scorePoint30.setWrongInfoTemplet("当前表格的字号未做适当调整");
                        scorePoint30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint30.getResult());
                        totalScore += scorePoint30.getUserScore();
                        foreach (string item in scorePoint30.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }                  
                    /***图片**/
                    try
                    {
                        // Point 6.1 uses CheckImage mode on a region of slide 4 starting at x
                        // 4876800. A picture placed further left is outside the region.
                        ScorePoint scorePoint31 = new ScorePoint("6.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4876800, 0, 12192000, 6858000, new List<string>(new string[] { "image_hash" }), CheckPrs.CheckMode.CheckImage));
                        scorePoint31.setDescription("PPT.pptx中，第4张幻灯片右侧应存在“图片2.png”图片");
                        scorePoint31.setSolution("");
                        scorePoint31.setTotalScore(0.4);
                        scorePoint31.setWrongInfoTemplet("当前幻灯片的右侧未插入图片“图片2.jpg”");
                        scorePoint31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint31.getResult());
                        totalScore += scorePoint31.getUserScore();
                        foreach (string item in scorePoint31.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 6.2 compares the preset geometry name and the solid line colour of
                        // the same slide 4 picture.
                        ScorePoint scorePoint32 = new ScorePoint("6.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4876800, 0, 12192000, 6858000, new List<string>(new string[] { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val" }), CheckPrs.CheckMode.Equal));
                        scorePoint32.setDescription("PPT.pptx中，第4张幻灯片中的图片样式应修改为“圆形对角，白色”");
                        scorePoint32.setSolution("");
                        scorePoint32.setTotalScore(0.4);
                        scorePoint32.setWrongInfoTemplet("当前幻灯片中的图片未设置“圆形对角，白色”样式");
                        scorePoint32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint32.getResult());
                        totalScore += scorePoint32.getUserScore();
                        foreach (string item in scorePoint32.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    /**形状**/
                    try
                    {
                        // Point 7.1 picks the slide 5 body placeholder named "文本" or "内容" whose
                        // text contains "搭乘游艇，乘风游湖". Only the buNone flag of its paragraph 0 is
                        // compared.
                        ScorePoint scorePoint33 = new ScorePoint("7.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>(new int[] { 5 }), "搭乘游艇，乘风游湖", "body", new List<string>(new string[] {"文本","内容"}), 1, new List<string>(new string[] { "5_sp_txBody_p0_pPr_buNone" }), CheckPrs.CheckMode.Equal));
                        scorePoint33.setDescription("PPT.pptx中，参照“参考图片.docx”，第5张幻灯片标题下的第一行文本应不存在项目符号");
                        scorePoint33.setSolution("");
                        scorePoint33.setTotalScore(0.4);
                        scorePoint33.setWrongInfoTemplet("当前段落“搭乘游艇，乘风游湖，近距离欣赏……”未取消项目符号");
                        scorePoint33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint33.getResult());
                        totalScore += scorePoint33.getUserScore();
                        foreach (string item in scorePoint33.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint34 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Finds the slide 5 shape by the text "搭乘时间" alone, with no
                            // placeholder type, name list or key filter. All its keys come back.
                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 5 }, "搭乘时间", "", null, 1, null);
                            // Any one of three settings counts: after-spacing on paragraph 0, line
                            // spacing on paragraph 1, or before-spacing on paragraph 1. The
                            // else-if order does not matter, because every branch adds the same
                            // "spc" key.
                            if (result["5_sp_txBody_p0_pPr_spcAft_spcPts_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            else if (result["5_sp_txBody_p1_pPr_lnSpc_spcPct_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            else if (result["5_sp_txBody_p1_pPr_spcBef_spcPts_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint34.setDescription("PPT.pptx中，参照“参考图片.docx”，第5张幻灯片标题下的第一行文本的段后间距应增大");
                        scorePoint34.setSolution("");
                        scorePoint34.setTotalScore(0.4);
                        scorePoint34.setWrongInfoTemplet("当前标题下第一段和第二段的段落间距未调整");
                        scorePoint34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint34.getResult());
                        totalScore += scorePoint34.getUserScore();
                        foreach (string item in scorePoint34.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 7.3 is the slide 6 counterpart of 7.1. It finds the body text
                        // containing "「日月潭缆车」连结" and compares buNone on paragraph 0.
                        ScorePoint scorePoint35 = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>(new int[] { 6 }), "「日月潭缆车」连结", "body", new List<string>(new string[] { "文本", "内容" }), 1, new List<string>(new string[] { "6_sp_txBody_p0_pPr_buNone" }), CheckPrs.CheckMode.Equal));
                        scorePoint35.setDescription("PPT.pptx中，参照“参考图片.docx”，第6张幻灯片标题下的第一行文本应不存在项目符号");
                        scorePoint35.setSolution("");
                        scorePoint35.setTotalScore(0.4);
                        scorePoint35.setWrongInfoTemplet("当前段落“「日月潭缆车」连结日月潭与九族文化村……”未取消项目符号");
                        scorePoint35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint35.getResult());
                        totalScore += scorePoint35.getUserScore();
                        foreach (string item in scorePoint35.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint36 = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Point 7.4 is the slide 6 counterpart of 7.2. It looks up the shape
                            // containing "搭乘地点" and applies the same three-way spacing test.
                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "搭乘地点", "", null, 1, null);
                            if (result["6_sp_txBody_p0_pPr_spcAft_spcPts_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            else if (result["6_sp_txBody_p1_pPr_lnSpc_spcPct_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            else if (result["6_sp_txBody_p1_pPr_spcBef_spcPts_val"] != null)
                            {
                                JO1.Add("spc", true);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint36.setDescription("PPT.pptx中，参照“参考图片.docx”，第6张幻灯片标题下的第一行文本的段后间距应增大");
                        scorePoint36.setSolution("");
                        scorePoint36.setTotalScore(0.4);
                        scorePoint36.setWrongInfoTemplet("当前标题下第一段和第二段的段落间距未调整");
                        scorePoint36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint36.getResult());
                        totalScore += scorePoint36.getUserScore();
                        foreach (string item in scorePoint36.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }
                    /**图片**/
                    try
                    {
                        ScorePoint scorePoint37 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Point 8.1 compares slide 5 images by content, regardless of their
                            // order in the shape tree. The pictures are first ranked by the byte
                            // length of their image parts.
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                            if (slidePart != null)
                            {
                                ShapeTree shapeTree = slidePart?.Slide?.CommonSlideData?.ShapeTree;
                                List<Picture> pictures = shapeTree?.Elements<Picture>().ToList();
                                if (pictures != null)
                                {
                                    // Selection sort in descending order of size. For sizes 30,
                                    // 50, 40: at m=0, 50 swaps to the front, giving 50, 30, 40; at
                                    // m=1, 40 beats 30, giving 50, 40, 30. Equal sizes keep their
                                    // tree order, because only a strictly larger size swaps.
                                    for (int m = 0; m < pictures.Count; m++)
                                    {
                                        Picture current = pictures[m];
                                        long currentSize = ((ImagePart)slidePart.GetPartById(current.BlipFill.Blip.Embed.ToString())).GetStream().Length;
                                        for (int n = m + 1; n < pictures.Count; n++)
                                        {
                                            Picture other = pictures[n];
                                            long otherSize = ((ImagePart)slidePart.GetPartById(other.BlipFill.Blip.Embed.ToString())).GetStream().Length;
                                            if (otherSize > currentSize)
                                            {
                                                pictures[m] = other;
                                                pictures[n] = current;
                                                current = other;
                                                currentSize = otherSize;
                                            }
                                        }
                                    }
                                }
                                // Keys are "0_image_hash", "1_image_hash" and so on, in size
                                // order. Key 0 is therefore always the largest image, whichever
                                // picture was inserted first.
                                for (int k = 0; k < pictures.Count; k++)
                                {
                                    string blipId = pictures[k].BlipFill.Blip.Embed.ToString();
                                    ImagePart imagePart = (ImagePart)slidePart.GetPartById(blipId);
                                    JO1.Add(k.ToString() + "_image_hash", Common.GetImageHash(imagePart));
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint37.setDescription("PPT.pptx中，第5张幻灯片中应存在“图片3.png”和“图片4.png”两张图片");
                        scorePoint37.setSolution("");
                        scorePoint37.setTotalScore(0.4);
                        scorePoint37.setWrongInfoTemplet("当前幻灯片中未插入“图片3.png”和“图片4.png”两张图片");
                        scorePoint37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint37.getResult());
                        totalScore += scorePoint37.getUserScore();
                        foreach (string item in scorePoint37.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint38 = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Adds "1_image_hash" only if a picture lies in the given region of
                            // slide 5. A missing picture leaves the key absent instead of null.
                            JObject result = GetPrs.GetPicturePropertiesInSlide(ref doc, 5,360000,3600000,9000000,6858010,new List<string>(new string[] {"image_hash" }));
                            if (result["image_hash"] != null)
                            {
                                JO1.Add("1_image_hash", result["image_hash"]);
                            }
                            Slide slide = Common.GetSlide(ref doc, 5);
                            ShapeTree shapeTree = slide?.CommonSlideData?.ShapeTree;
                            if (shapeTree != null)
                            {
                                int layer = 0;
                                // Walks the direct children of the shape tree in document order.
                                // It counts every element whose type name ends with "Shape", such
                                // as shapes, group shapes and connection shapes, until the first
                                // picture. For children sp, sp, pic, pic, the layer is 2.
                                foreach (var item in shapeTree.Elements<OpenXmlElement>())
                                {
                                    if (item.GetType().ToString().EndsWith("Shape"))
                                    {
                                        layer++;
                                    }
                                    if (item.GetType().ToString().EndsWith("Picture"))
                                    {
                                        // Records how many shapes came before the first picture
                                        // and that picture's hash as "2_image_hash". The loop
                                        // stops there, so later pictures are ignored.
                                        JO1.Add("layer", layer);
                                        string blipId = ((Picture)item).BlipFill.Blip.Embed.ToString();
                                        ImagePart imagePart = (ImagePart)slide.SlidePart.GetPartById(blipId);
                                        JO1.Add("2_image_hash", Common.GetImageHash(imagePart));
                                        break;
                                    }
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint38.setDescription("PPT.pptx中，参照“参考图片.docx”，调整两张图片的位置和大小，并将“图片4.png”置于底层");
                        scorePoint38.setSolution("");
                        scorePoint38.setTotalScore(0.4);
                        scorePoint38.setWrongInfoTemplet("当前“图片3.png”和“图片4.png”的位置未调整，或者“图片4.png”未置于底层");
                        scorePoint38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint38.getResult());
                        totalScore += scorePoint38.getUserScore();
                        foreach (string item in scorePoint38.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.3 compares only the preset id of animation 1 for the picture in
                        // the same slide 5 region used by 8.2.
                        ScorePoint scorePoint39= new ScorePoint("8.3", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 5, 360000, 3600000, 9000000, 6858010, 1, 1, new List<int> { 1}, new List<string>(new string[] { "1_cTn_presetID" }), CheckPrs.CheckMode.Equal));
                        scorePoint39.setDescription("PPT.pptx中，应为第5张幻灯片中“图片3.png”添加“进入-飞入”动画");
                        scorePoint39.setSolution("");
                        scorePoint39.setTotalScore(0.4);
                        scorePoint39.setWrongInfoTemplet("当前图片游艇未设置“飞入”动画效果");
                        scorePoint39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint39.getResult());
                        totalScore += scorePoint39.getUserScore();
                        foreach (string item in scorePoint39.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.4 adds the four time-animated string values of the first two
                        // anim elements to the preset id. The fly-in must match in both effect and
                        // the direction data.
                        ScorePoint scorePoint40 = new ScorePoint("8.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 5, 360000, 3600000, 9000000, 6858010, 1, 1, new List<int> { 1 }, new List<string>(new string[] { "1_cTn_presetID", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }), CheckPrs.CheckMode.Equal));
                        scorePoint40.setDescription("PPT.pptx中，第5张幻灯片中图片游艇动画效果应修改为“自左下部”");
                        scorePoint40.setSolution("");
                        scorePoint40.setTotalScore(0.4);
                        scorePoint40.setWrongInfoTemplet("当前图片游艇未设置“自左下部”进入的“飞入”动画效果");
                        scorePoint40.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint40.getResult());
                        totalScore += scorePoint40.getUserScore();
                        foreach (string item in scorePoint40.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint41 = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Reads the animations of the picture in a slide 5 region whose right
                            // bound, 12192000, is wider than the 9000000 used in 8.3 and 8.4.
                            JObject result = GetPrs.GetPictureAnimations(ref doc, 5, 360000, 3600000, 12192000, 6858010,1, 1, new List<int> { 1 });
                            // Both documents always get the key. It is true when a node type
                            // exists and is not "clickEffect", and false when it is "clickEffect"
                            // or missing. Only whether the animation is click-started is compared.
                            if (result["1_cTn_nodeType"] != null && result["1_cTn_nodeType"].ToString()!= "clickEffect")
                            {
                                JO1.Add("1_cTn_nodeType", true);
                            }
                            else
                            {
                                JO1.Add("1_cTn_nodeType", false);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint41.setDescription("PPT.pptx中，第5张幻灯片中图片游艇动画应设置为在播放所在幻灯片时能自动进入幻灯片页面");
                        scorePoint41.setSolution("");
                        scorePoint41.setTotalScore(0.4);
                        scorePoint41.setWrongInfoTemplet("当前图片游艇的动画未设置播放所在幻灯片时能自动播放");
                        scorePoint41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint41.getResult());
                        totalScore += scorePoint41.getUserScore();
                        foreach (string item in scorePoint41.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint42 = new ScorePoint("8.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Looks up a shape on slide 5 whose name is one of the three given
                            // names, keeping only the key "5_sp".
                            JO1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 5 }, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, new List<string> { "5_sp" });
                            // Newtonsoft prints a boolean false as "False". So any other value,
                            // for example the shape's text, is reduced to true. A shape with any
                            // content then matches, whatever that content is.
                            if (JO1["5_sp"] != null && JO1["5_sp"].ToString() != "False")
                            {
                                JO1["5_sp"]= true;
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint42.setDescription("PPT.pptx中，第5张幻灯片中游艇图片上方应存在“椭圆形标注”的形状");
                        scorePoint42.setSolution("");
                        scorePoint42.setTotalScore(0.4);
                        scorePoint42.setWrongInfoTemplet("当前幻灯片中未插入“椭圆形标注”形状");
                        scorePoint42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint42.getResult());
                        totalScore += scorePoint42.getUserScore();
                        foreach (string item in scorePoint42.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 8.7 compares only the dash style of the callout's outline. The
                        // fill mentioned in the description is not among the compared keys.
                        ScorePoint scorePoint43 = new ScorePoint("8.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>(new int[] { 5 }), "", "", new List<string>(new string[] { "对话气泡: 椭圆形", "椭圆", "Ellipse" }), 1, new List<string>(new string[] { "5_sp_spPr_ln_prstDash_val" }), CheckPrs.CheckMode.Equal));
                        scorePoint43.setDescription("PPT.pptx中，参照“参考图片.docx”，第5张幻灯片中形状的填充应为“无填充颜色”，形状轮廓为“虚线-短划线”");
                        scorePoint43.setSolution("");
                        scorePoint43.setTotalScore(0.4);
                        scorePoint43.setWrongInfoTemplet("当前椭圆形标注形状的填充颜色未设置为“无填充颜色”，或者轮廓未设置为“虚线-短划线”");
                        scorePoint43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint43.getResult());
                        totalScore += scorePoint43.getUserScore();
                        foreach (string item in scorePoint43.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.8 compares the raw "5_sp" value here, not reduced to true as in
                        // 8.6. So the callout's value must equal the answer's exactly.
                        ScorePoint scorePoint44 = new ScorePoint("8.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>(new int[] { 5 }), "", "", new List<string>(new string[] { "对话气泡: 椭圆形", "椭圆", "Ellipse" }), 1, new List<string>(new string[] { "5_sp" }), CheckPrs.CheckMode.Equal));
                        scorePoint44.setDescription("PPT.pptx中，参照“参考图片.docx”，第5张幻灯片的形状中应存在文本“开船啰！”");
                        scorePoint44.setSolution("");
                        scorePoint44.setTotalScore(0.4);
                        scorePoint44.setWrongInfoTemplet("当前第5张幻灯片中的“椭圆形标注”形状中的文本不是“开船啰！”，当前文本为“{userValue}”");
                        scorePoint44.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // When the user's value is the boolean false, printed as "False",
                        // {userValue} would have nothing useful to show. The template is therefore
                        // swapped for one without it, before getResult and getWrongInfo are
                        // called.
                        JObject temp = scorePoint44.getUserData();
                        if (temp["5_sp"] != null && temp["5_sp"].ToString() == "False")
                        {
                            scorePoint44.setWrongInfoTemplet("当前“椭圆形标注”形状中的文本不是“开船啰！”");
                        }
                        data.Add(scorePoint44.getResult());
                        totalScore += scorePoint44.getUserScore();
                        foreach (string item in scorePoint44.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.9 calls CheckShapeAnimationsInSlideR for the shape named "椭圆".
                        // It compares the set target value of animation 1 and four time-animated
                        // values.
                        ScorePoint scorePoint45 = new ScorePoint("8.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 5, "", "", new List<string>(new string[] { "椭圆" }), 1, 1, new List<int> { 1 }, new List<string>(new string[] { "1_set_to_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }), CheckPrs.CheckMode.Equal));
                        scorePoint45.setDescription("PPT.pptx中，应为第5张幻灯片中的形状添加“进入-出现”动画");
                        scorePoint45.setSolution("");
                        scorePoint45.setTotalScore(0.4);
                        scorePoint45.setWrongInfoTemplet("当前标注形状未设置“进入-出现”动画效果");
                        scorePoint45.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint45.getResult());
                        totalScore += scorePoint45.getUserScore();
                        foreach (string item in scorePoint45.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.10 looks at animation 2 of the same shape and compares only its
                        // node type, which holds the start mode.
                        ScorePoint scorePoint46 = new ScorePoint("8.10", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", "", new List<string>(new string[] { "椭圆" }), 1, 1, new List<int> { 2 }, new List<string>(new string[] { "2_cTn_nodeType" }), CheckPrs.CheckMode.Equal));
                        scorePoint46.setDescription("PPT.pptx中，第5张幻灯片中形状动画开始方式应修改为“上一动画之后”");
                        scorePoint46.setSolution("");
                        scorePoint46.setTotalScore(0.4);
                        scorePoint46.setWrongInfoTemplet("当前标注形状的动画的开始未设置为“上一动画之后”");
                        scorePoint46.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint46.getResult());
                        totalScore += scorePoint46.getUserScore();
                        foreach (string item in scorePoint46.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + e.Message + ")");
                    }
                    /**图片**/
                    try
                    {
                        ScorePoint scorePoint47 = new ScorePoint("9.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Point 9.1 compares the image hash plus two flags derived from the
                            // picture's width and height on slide 6.
                            JO1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, 0,0,12192000,6858000, new List<string>(new string[] { "image_hash", "pic_spPr_xfrm_ext_cx","pic_spPr_xfrm_ext_cy" }));
                            // Each dimension becomes false when it is missing or equals its fixed
                            // value (2362200 for width, 3000375 for height), and true otherwise.
                            // For example, cx "2400000" gives true and cx "2362200" gives false.
                            if(JO1["pic_spPr_xfrm_ext_cx"]==null || JO1["pic_spPr_xfrm_ext_cx"].ToString() == "2362200")
                            {
                                JO1["pic_spPr_xfrm_ext_cx"] = false;
                            }
                            else
                            {
                                JO1["pic_spPr_xfrm_ext_cx"] = true;
                            }
                            if (JO1["pic_spPr_xfrm_ext_cy"] == null || JO1["pic_spPr_xfrm_ext_cy"].ToString() == "3000375")
                            {
                                JO1["pic_spPr_xfrm_ext_cy"] = false;
                            }
                            else
                            {
                                JO1["pic_spPr_xfrm_ext_cy"] = true;
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint47.setDescription("PPT.pptx中，第6张幻灯片应插入“图片5.gif”图片，且适当调整图片大小");
                        scorePoint47.setSolution("");
                        scorePoint47.setTotalScore(0.4);
                        scorePoint47.setWrongInfoTemplet("当前未插入图片“图片5.gif”，或者图片大小未适当调整");
                        scorePoint47.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint47.getResult());
                        totalScore += scorePoint47.getUserScore();
                        foreach (string item in scorePoint47.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint48 = new ScorePoint("9.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            // The slide width comes from the presentation's SlideSize. int.Parse
                            // throws if the value is not an int, and that would end in the 9.2
                            // exception message.
                            int slideWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            JObject JO1 = new JObject();
                            JObject result = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, 0, 0, 12192000, 6858000, new List<string>(new string[] { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y", "pic_spPr_xfrm_ext_cx" }));
                            if (result["pic_spPr_xfrm_off_x"] != null && result["pic_spPr_xfrm_ext_cx"] != null)
                            {
                                int offsetX = int.Parse(result["pic_spPr_xfrm_off_x"].ToString());
                                int extCx = int.Parse(result["pic_spPr_xfrm_ext_cx"].ToString());
                                // Right alignment allows a gap of less than 10 units between the
                                // picture's right edge and the slide edge. With width 12192000, x
                                // 10000000 and cx 2191995, the gap is 5, so "algn_r" is set.
                                if (Math.Abs(slideWidth-offsetX- extCx)< 10)
                                {
                                    JO1.Add("algn_r", true);
                                }
                            }
                            // Top alignment needs the y offset to be exactly "0", with no
                            // tolerance.
                            if (result["pic_spPr_xfrm_off_y"] != null && result["pic_spPr_xfrm_off_y"].ToString() == "0")
                            {
                                JO1.Add("algn_t", true);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint48.setDescription("PPT.pptx中，第6张幻灯片图片的对齐方式应修改为“右对齐”与“顶端对齐”");
                        scorePoint48.setSolution("");
                        scorePoint48.setTotalScore(0.4);
                        scorePoint48.setWrongInfoTemplet("当前图片的对齐方式未设置为“右对齐”与“顶端对齐”");
                        scorePoint48.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint48.getResult());
                        totalScore += scorePoint48.getUserScore();
                        foreach (string item in scorePoint48.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    /**图片**/
                    try
                    {
                        ScorePoint scorePoint49 = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Point 10.1 uses the same size-descending ranking as 8.1, this time
                            // for the pictures on slide 7.
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 7);
                            if (slidePart != null)
                            {
                                ShapeTree shapeTree = slidePart?.Slide?.CommonSlideData?.ShapeTree;
                                List<Picture> pictures = shapeTree?.Elements<Picture>().ToList();
                                if (pictures != null)
                                {
                                    for (int m = 0; m < pictures.Count; m++)
                                    {
                                        Picture current = pictures[m];
                                        long currentSize = ((ImagePart)slidePart.GetPartById(current.BlipFill.Blip.Embed.ToString())).GetStream().Length;
                                        for (int n = m + 1; n < pictures.Count; n++)
                                        {
                                            Picture other = pictures[n];
                                            long otherSize = ((ImagePart)slidePart.GetPartById(other.BlipFill.Blip.Embed.ToString())).GetStream().Length;
                                            if (otherSize > currentSize)
                                            {
                                                pictures[m] = other;
                                                pictures[n] = current;
                                                current = other;
                                                currentSize = otherSize;
                                            }
                                        }
                                    }
                                }
                                // With exactly four pictures, the largest one, now at index 0, is
                                // dropped, leaving three hashes keyed 0 to 2. Three, five or any
                                // other count are hashed in full.
                                if (pictures.Count == 4)
                                {
                                    pictures.RemoveAt(0);
                                }
                                for (int k = 0; k < pictures.Count; k++)
                                {
                                    string blipId = pictures[k].BlipFill.Blip.Embed.ToString();
                                    ImagePart imagePart = (ImagePart)slidePart.GetPartById(blipId);
                                    JO1.Add(k.ToString() + "_image_hash", Common.GetImageHash(imagePart));
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint49.setDescription("PPT.pptx中，第7张幻灯片中应存在“图片6.png”、“图片7.png”和“图片8.png”三张图片");
                        scorePoint49.setSolution("");
                        scorePoint49.setTotalScore(0.4);
                        scorePoint49.setWrongInfoTemplet("当前未插入图片“图片6.png”、“图片7.png”或“图片8.png”");
                        scorePoint49.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint49.getResult());
                        totalScore += scorePoint49.getUserScore();
                        foreach (string item in scorePoint49.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint50 = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Three overlapping horizontal regions stand for the left, middle and
                            // right pictures of slide 7. Each lookup returns all keys because the
                            // key list is null.
                            JObject result1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                            JObject result2 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 3000000, 1200000, 9753600, 6858000, null);
                            JObject result3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                            int lnNum = 0;
                            int effectLstNum = 0;
                            foreach (var item in result1)
                            {
                                if (item.Key.Contains("pic_spPr_ln") && item.Value.ToString().Length > 0)
                                {
                                    lnNum += 1;
                                }
                                else if (item.Key.Contains("pic_spPr_effectLst") && item.Value.ToString().Length > 0)
                                {
                                    effectLstNum += 1;
                                }
                            }
                            // A counter reset is needed only after a hit. When the sum is zero,
                            // both counters are already zero for the next picture. Each picture
                            // sets its own "N_effectLst" key independently.
                            if ((lnNum + effectLstNum)> 0)
                            {
                                JO1.Add("1_effectLst", true);
                                lnNum = 0;
                                effectLstNum = 0;
                            }
                            foreach (var item in result2)
                            {
                                if (item.Key.Contains("pic_spPr_ln") && item.Value.ToString().Length > 0)
                                {
                                    lnNum += 1;
                                }
                                else if (item.Key.Contains("pic_spPr_effectLst") && item.Value.ToString().Length > 0)
                                {
                                    effectLstNum += 1;
                                }
                            }
                            if ((lnNum + effectLstNum) > 0)
                            {
                                JO1.Add("2_effectLst", true);
                                lnNum = 0;
                                effectLstNum = 0;
                            }
                            foreach (var item in result3)
                            {
                                if (item.Key.Contains("pic_spPr_ln") && item.Value.ToString().Length > 0)
                                {
                                    lnNum += 1;
                                }
                                else if (item.Key.Contains("pic_spPr_effectLst") && item.Value.ToString().Length > 0)
                                {
                                    effectLstNum += 1;
                                }
                            }
                            if ((lnNum + effectLstNum) > 0)
                            {
                                JO1.Add("3_effectLst", true);
                            }
                            // Ordering is checked only when all three lookups found something. A
                            // missing picture leaves "pos_sort" absent.
                            if (result1.HasValues && result2.HasValues && result3.HasValues)
                            {
                                int offset1X = int.Parse(result1["pic_spPr_xfrm_off_x"].ToString());
                                int ext1Cx = int.Parse(result1["pic_spPr_xfrm_ext_cx"].ToString());
                                int offset2X = int.Parse(result2["pic_spPr_xfrm_off_x"].ToString());
                                int ext2Cx = int.Parse(result2["pic_spPr_xfrm_ext_cx"].ToString());
                                int offset3X = int.Parse(result3["pic_spPr_xfrm_off_x"].ToString());
                                // Strict inequalities require a real gap: picture 1 must end
                                // before picture 2 starts, and picture 2 before picture 3. For
                                // example, x1 0, cx1 3000000, x2 3500000, cx2 3000000, x3 7000000
                                // passes. Touching edges fail.
                                if (offset1X + ext1Cx < offset2X && offset2X + ext2Cx < offset3X)
                                {
                                    JO1.Add("pos_sort", true);
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint50.setDescription("PPT.pptx中，参照“参考图片.docx”，应为第7张幻灯片的三张图片添加一种图片效果并进行排列");
                        scorePoint50.setSolution("");
                        scorePoint50.setTotalScore(0.3);
                        scorePoint50.setWrongInfoTemplet("当前幻灯片中的三张图片未设置一种图片效果，或者图片排列顺序与参考文件不一致");
                        scorePoint50.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint50.getResult());
                        totalScore += scorePoint50.getUserScore();
                        foreach (string item in scorePoint50.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint51 = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            JObject result1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                            JObject result2= GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 3000000, 1200000, 9753600, 6858000, null);
                            JObject result3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                            if (result1.HasValues && result2.HasValues && result3.HasValues)
                            {
                                int offset1Y = int.Parse(result1["pic_spPr_xfrm_off_y"].ToString());
                                int offset2Y = int.Parse(result2["pic_spPr_xfrm_off_y"].ToString());
                                int offset3Y = int.Parse(result3["pic_spPr_xfrm_off_y"].ToString());
                                // Top alignment here means the three y offsets are exactly equal.
                                // Their value itself is not checked.
                                if (offset1Y == offset2Y && offset1Y == offset3Y)
                                {
                                    JO1.Add("algn_t", true);
                                }
                                int offset1X = int.Parse(result1["pic_spPr_xfrm_off_x"].ToString());
                                int ext1Cx = int.Parse(result1["pic_spPr_xfrm_ext_cx"].ToString());
                                int offset2X = int.Parse(result2["pic_spPr_xfrm_off_x"].ToString());
                                int ext2Cx = int.Parse(result2["pic_spPr_xfrm_ext_cx"].ToString());
                                int offset3X = int.Parse(result3["pic_spPr_xfrm_off_x"].ToString());
                                // The expression equals the first gap minus the second gap, (x2 −
                                // x1 − cx1) − (x3 − x2 − cx2), and must be under 10 in magnitude.
                                // With x1 0, cx1 3000000, x2 4000000, cx2 3000000, x3 8000000,
                                // both gaps are 1000000 and the result is 0.
                                if(Math.Abs(offset3X+offset1X+ ext1Cx- 2*offset2X- ext2Cx)<10)
                                {
                                    JO1.Add("gap", true);
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint51.setDescription("PPT.pptx中，参照“参考图片.docx”，第7张幻灯片中三张图片的对齐方式应设置为“顶端对齐”且图片之间的水平间距相等");
                        scorePoint51.setSolution("");
                        scorePoint51.setTotalScore(0.4);
                        scorePoint51.setWrongInfoTemplet("当前幻灯片中三张图片的对齐方式未设置为“顶端对齐”，或者三张图片之间的水平间距不相等");
                        scorePoint51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint51.getResult());
                        totalScore += scorePoint51.getUserScore();
                        foreach (string item in scorePoint51.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint52 = new ScorePoint("10.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            int slideWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            JObject JO1 = new JObject();
                            JObject result1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                            JObject result3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                            if (result1.HasValues && result3.HasValues)
                            {
                                int offset1X = int.Parse(result1["pic_spPr_xfrm_off_x"].ToString());
                                int offset3X = int.Parse(result3["pic_spPr_xfrm_off_x"].ToString());
                                int ext3Cx= int.Parse(result3["pic_spPr_xfrm_ext_cx"].ToString());
                                // Compares the left margin x1 with the right margin, width − x3 −
                                // cx3, allowing a difference under 1800. With width 12192000, x1
                                // 600000, x3 8592000 and cx3 3000000, the right margin is also
                                // 600000.
                                if (Math.Abs(slideWidth-offset3X- ext3Cx- offset1X)< 1800)
                                {
                                    JO1.Add("gap", true);
                                }
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint52.setDescription("PPT.pptx中，第7张幻灯片中左右两张图片到幻灯片两侧边缘的距离应修改为相等");
                        scorePoint52.setSolution("");
                        scorePoint52.setTotalScore(0.4);
                        scorePoint52.setWrongInfoTemplet("当前幻灯片中左右两张图片到幻灯片两侧边缘的距离不相等");
                        scorePoint52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint52.getResult());
                        totalScore += scorePoint52.getUserScore();
                        foreach (string item in scorePoint52.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 10.5 uses CheckMode.Equal on "image_hash" for the top-right
                        // region, unlike the CheckImage mode used by 3.1 and 6.1.
                        ScorePoint scorePoint53 = new ScorePoint("10.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 6096000, 0, 12192000, 1440000, new List<string>(new string[] { "image_hash" }), CheckPrs.CheckMode.Equal));
                        scorePoint53.setDescription("PPT.pptx中，第7张幻灯片右上角应存在“图片9.gif”图片");
                        scorePoint53.setSolution("");
                        scorePoint53.setTotalScore(0.4);
                        scorePoint53.setWrongInfoTemplet("当前幻灯片右上角未插入“图片9.gif”");
                        scorePoint53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint53.getResult());
                        totalScore += scorePoint53.getUserScore();
                        foreach (string item in scorePoint53.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 10.6 compares the raw rotation value of the same top-right
                        // picture. The stored value must match the answer's exactly.
                        ScorePoint scorePoint54 = new ScorePoint("10.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 6096000, 0, 12192000, 1440000, new List<string>(new string[] { "pic_spPr_xfrm_rot"}), CheckPrs.CheckMode.Equal));
                        scorePoint54.setDescription("PPT.pptx中，第7张幻灯片右上角图片的旋转角度应修改为“300度”");
                        scorePoint54.setSolution("");
                        scorePoint54.setTotalScore(0.4);
                        scorePoint54.setWrongInfoTemplet("当前右上角图片的旋转角度未设置为“300度”");
                        scorePoint54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint54.getResult());
                        totalScore += scorePoint54.getUserScore();
                        foreach (string item in scorePoint54.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.6异常!(" + e.Message + ")");
                    }

                    /**图片**/
                    try
                    {
                        // Point 11.1 compares the background image hash of slide 8 under the key
                        // "8_image_hash".
                        ScorePoint scorePoint55 = new ScorePoint("11.1", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>(new List<int> { 8 }), new List<string>(new string[] { "8_image_hash" }), CheckPrs.CheckMode.Equal));
                        scorePoint55.setDescription("PPT.pptx中，第8张幻灯片背景应为“图片10.png”图片");
                        scorePoint55.setSolution("");
                        scorePoint55.setTotalScore(0.4);
                        scorePoint55.setWrongInfoTemplet("当前背景图片未设置为“图片10.png”");
                        scorePoint55.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint55.getResult());
                        totalScore += scorePoint55.getUserScore();
                        foreach (string item in scorePoint55.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    /**文本**/
                    try
                    {
                        ScorePoint scorePoint56 = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            JObject temp = new JObject();
                            // Takes every key of the slide 8 shape whose text contains "暑期", with
                            // no placeholder or key filter.
                            temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 },"暑期", "", null, 1, null);
                            int rLnNum = 0, rEffectLstNum = 0;
                            // Unlike 3.2, keys are counted here whatever their values. The flag
                            // needs at least two outline keys or at least two effect keys: one
                            // "rPr_ln" key plus one "rPr_effectLst" key is not enough.
                            foreach (var item in temp)
                            {
                                if (item.Key.Contains("rPr_ln"))
                                {
                                    rLnNum += 1;
                                }
                                else if (item.Key.Contains("rPr_effectLst"))
                                {
                                    rEffectLstNum += 1;
                                }
                            }
                            if (rLnNum > 1 || rEffectLstNum > 1)
                            {
                                JO1.Add("effectLst", true);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint56.setDescription("PPT.pptx中，第8张幻灯片的文本应为艺术字");
                        scorePoint56.setSolution("");
                        scorePoint56.setTotalScore(0.3);
                        scorePoint56.setWrongInfoTemplet("当前幻灯片中的文本未设置一种艺术字");
                        scorePoint56.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint56.getResult());
                        totalScore += scorePoint56.getUserScore();
                        foreach (string item in scorePoint56.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint57 = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            // Starts from GetFont's keys for the "暑期" body text on slide 8.
                            JO1 = GetPrs.GetFont(ref doc, new List<int> { 8 }, "暑期", "body", null, 1);
                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期", "", null, 1, new List<string>(new string[] {"8_sp_txBody_p0_pPr_algn" }));
                            if(result["8_sp_txBody_p0_pPr_algn"]!= null)
                            {
                                // The indexer overwrites a key GetFont may already hold, where Add
                                // would throw. The alignment of paragraph 0 is thereby merged into
                                // the font keys.
                                JO1["8_sp_txBody_p0_pPr_algn"] = result["8_sp_txBody_p0_pPr_algn"];
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint57.setDescription("PPT.pptx中，第8张幻灯片的文本字体应修改为“幼圆”，且“居中对齐”");
                        scorePoint57.setSolution("");
                        scorePoint57.setTotalScore(0.4);
                        scorePoint57.setWrongInfoTemplet("当前幻灯片的文本字体未设置为“幼圆”，或者文本未设置“居中对齐”");
                        scorePoint57.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint57.getResult());
                        totalScore += scorePoint57.getUserScore();
                        foreach (string item in scorePoint57.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint58 = new ScorePoint("11.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            JObject JO1 = new JObject();
                            JObject temp = new JObject();
                            temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期", "", null, 1, new List<string>(new string[] { "8_sp_spPr_solidFill_srgbClr_val", "8_sp_spPr_solidFill_schemeClr_val", "8_sp_spPr_solidFill_srgbClr_alpha_val", "8_sp_spPr_solidFill_schemeClr_alpha_val" }));
                            foreach (var item in temp)
                            {
                                // A white fill is accepted as either the scheme colour "bg1" or
                                // the RGB value "FFFFFF". The loop stops at the first match, so
                                // the key is added at most once.
                                if (item.Value.ToString() == "bg1" || item.Value.ToString() == "FFFFFF")
                                {
                                    JO1.Add("8_sp_spPr_solidFill", true);
                                    break;
                                }
                            }
                            // Transparency is accepted when an alpha key exists on either colour
                            // form. Its value is not compared.
                            if (temp["8_sp_spPr_solidFill_srgbClr_alpha_val"] != null || temp["8_sp_spPr_solidFill_schemeClr_alpha_val"] != null)
                            {
                                JO1.Add("alpha_val", true);
                            }
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint58.setDescription("PPT.pptx中，第8张幻灯片的文本框形状填充应修改为“白色”，且调整透明度");
                        scorePoint58.setSolution("");
                        scorePoint58.setTotalScore(0.4);
                        scorePoint58.setWrongInfoTemplet("当前幻灯片中的文本框形状填充未设置为“白色”，或者未调整透明度");
                        scorePoint58.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint58.getResult());
                        totalScore += scorePoint58.getUserScore();
                        foreach (string item in scorePoint58.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint59 = new ScorePoint("11.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            int slideWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            JObject JO1 = new JObject();
                            JObject temp = new JObject();
                            temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期", "", null, 1, new List<string>(new string[] {"8_sp_spPr_xfrm_ext_cx"}));
                            // The width must equal the slide width exactly, with no tolerance,
                            // unlike the position checks in 9.2 and section 10.
                            if (temp["8_sp_spPr_xfrm_ext_cx"]!=null && int.Parse(temp["8_sp_spPr_xfrm_ext_cx"].ToString())== slideWidth)
                            {
                                JO1.Add("8_sp_spPr_xfrm_ext_cx", true);
                            }                           
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint59.setDescription("PPT.pptx中，第8张幻灯片的文本框宽度应修改为与页面同宽");
                        scorePoint59.setSolution("");
                        scorePoint59.setTotalScore(0.4);
                        scorePoint59.setWrongInfoTemplet("当前幻灯片的文本框宽度与幻灯片的宽度不一致");
                        scorePoint59.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint59.getResult());
                        totalScore += scorePoint59.getUserScore();
                        foreach (string item in scorePoint59.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.5异常!(" + e.Message + ")");
                    }
                    /**设置方法**/
                    try
                    {
                        // Point 12.1 compares, for each of slides 1 to 8, one key named by the
                        // slide number and one "N_dir" key.
                        ScorePoint scorePoint60 = new ScorePoint("12.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1,2,3,4,5,6,7,8 }, new List<string>(new string[] {"1","2","3","4","5","6","7","8","1_dir","2_dir","3_dir","4_dir","5_dir","6_dir","7_dir","8_dir"}), CheckPrs.CheckMode.Equal));
                        scorePoint60.setDescription("PPT.pptx中，第2-8张幻灯片切换效果应为“涟漪”");
                        scorePoint60.setSolution("");
                        scorePoint60.setTotalScore(0.4);
                        scorePoint60.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“涟漪”");
                        scorePoint60.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint60.getResult());
                        totalScore += scorePoint60.getUserScore();
                        // Messages built from a "_dir" key would read, for example, "3_dir" where
                        // {key} stands. Replace turns that into "3". The cleaned list is stored
                        // back into the point after its result was already added to data.
                        JArray temp = new JArray();
                        foreach (string item in scorePoint60.getWrongInfo())
                        {
                            string newItem= item.Replace("_dir", "");
                            temp.Add(newItem);
                            wrongInfo.Add(newItem);
                        }
                        scorePoint60.setWrongInfo(temp);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 12.2 checks the automatic advance time from slide 1 through slide
                        // 8 in one call, with 0 as the last numeric argument.
                        ScorePoint scorePoint62 = new ScorePoint("12.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 8, 0, CheckPrs.CheckMode.Equal));
                        scorePoint62.setDescription("PPT.pptx中，应为所有幻灯片设置自动换片时间为“5秒”");
                        scorePoint62.setSolution("");
                        scorePoint62.setTotalScore(0.4);
                        scorePoint62.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为“5秒”");
                        scorePoint62.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint62.getResult());
                        totalScore += scorePoint62.getUserScore();
                        foreach (string item in scorePoint62.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slide 1 is compared by its whole "1_sp" entry for the slide number
                        // placeholder, while slides 2 to 8 compare only their "N_sp_spPr" entries.
                        ScorePoint scorePoint63 = new ScorePoint("12.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1,2,3,4,5,6,7,8 }, "", "sldNum", null, 1, new List<string>(new string[] { "1_sp", "2_sp_spPr", "3_sp_spPr", "4_sp_spPr", "5_sp_spPr", "6_sp_spPr", "7_sp_spPr", "8_sp_spPr" }), CheckPrs.CheckMode.Equal));
                        scorePoint63.setDescription("PPT.pptx中，应为幻灯片插入编号，且标题幻灯片中不显示");
                        scorePoint63.setSolution("");
                        scorePoint63.setTotalScore(0.4);
                        scorePoint63.setWrongInfoTemplet("当前第{key}张幻灯片的编号未设置正确");
                        scorePoint63.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint63.getResult());
                        totalScore += scorePoint63.getUserScore();
                        JArray tempWrongInfo = new JArray();
                        // Removes "_sp" from each message so that a key like "1_sp" reads as "1"
                        // in the text. The cleaned list is again written back with setWrongInfo.
                        foreach (string item in scorePoint63.getWrongInfo())
                        {
                            string newItem = item.Replace("_sp", "");
                            tempWrongInfo.Add(newItem);
                            wrongInfo.Add(newItem);
                      
                        }                   
                        scorePoint63.setWrongInfo(tempWrongInfo);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.3异常!(" + e.Message + ")");
                    }
                   
                    try
                    {
                        ScorePoint scorePoint64 = new ScorePoint("12.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc)
                        {
                            // Finds slide number placeholders on slides 2 to 8, by type "sldNum"
                            // or by the names "编号" or "Slide Number".
                            JObject JO1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2, 3, 4, 5, 6, 7, 8 }, "", "sldNum", new List<string>{ "编号", "Slide Number"}, 1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp" });
                            // Every value other than the printed boolean "False" is blanked to an
                            // empty string. Only whether each slide has the placeholder is
                            // compared, not its content.
                            foreach(var item in JO1)
                            {
                                if(item.Value.ToString()!= "False")
                                {
                                    JO1[item.Key] = "";
                                }
                            }
                            // firstSlideNum is added only when the attribute is present. Its text
                            // must then equal the answer's, while a missing attribute matches only
                            // a missing one.
                            if (doc.PresentationPart.Presentation.FirstSlideNum != null)
                            {
                                JO1.Add("firstSlideNum", doc.PresentationPart.Presentation.FirstSlideNum.ToString());
                            }
                            
                            return JO1;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint64.setDescription("PPT.pptx中，第2张幻灯片编号应为“1”，后续编号顺序显示");
                        scorePoint64.setSolution("");
                        scorePoint64.setTotalScore(0.4);
                        scorePoint64.setWrongInfoTemplet("当前第2张幻灯片编号未设置为“1”，或者第3-8张幻灯片的编号不正确");
                        scorePoint64.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint64.getResult());
                        totalScore += scorePoint64.getUserScore();
                        foreach(string item in scorePoint64.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.4异常!(" + e.Message + ")");
                    }
                    // The answer document is closed inside its own null check, and the user
                    // document afterwards in the outer block. Neither is closed before every score
                    // point has run.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            // data is added only when it holds at least one result, so a run where no point got
            // through omits "data" entirely.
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
            // Score and Count are always present. Count is data.Count, the number of points that
            // reached data.Add, not the 53 configured. Style is fixed at "Table".
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
