/*
 * Grades a user presentation against an answer presentation and returns a JSON report with a
 * score, per-point results and messages. Check opens the user document first and opens the answer
 * document only if the user one opened. It then runs 53 numbered score points in order. Each point
 * feeds both documents to a CheckPrs method, and custom points also pass a
 * GetPrs.GetPropertiesDelegate lambda that reduces a document to a JObject of keys and values.
 * Every point adds to the shared data, wrongInfo and totalScore fields inside its own try/catch,
 * so one failing point never stops the others. The report is built at the end whether or not the
 * documents opened.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps the whole state of one grading run in instance fields. Check never resets them, so a
    /// second call on the same instance would add to the score, results and messages left by the
    /// first call.
    /// </summary>
    class wps_143017
    {
        /// <summary>
        /// Running sum of getUserScore from every score point that reached its `totalScore +=` line
        /// without throwing. It is written to the report as Score.
        /// </summary>
        private double totalScore = 0d;
        /// <summary>
        /// Report object, filled only after all points have run. The keys data, OpenDocErrors and
        /// WrongInfo are added only when they have content, while Score, Count and Style are always
        /// added.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point, in the order the points run. Count in the
        /// report is this array's length, so a point that threw before its data.Add is missing from
        /// both the array and the count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for either document. The user document's errors
        /// come first, and the answer document's errors follow only if the user document opened.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// One flat list of messages from all points: every string from a point's getWrongInfo,
        /// plus one entry per point that threw, made of the point number and the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Both constants hold the same file name. Only the path arguments given to Check tell the
        /// user and answer documents apart when Common.OpenDoc is called.
        /// </summary>
        private const string user_file = "WPS演示.pptx";
        private const string answer_file = "WPS演示.pptx";
        /// <summary>
        /// Set by Common.OpenDoc through ref. The null checks in Check treat a null here as a
        /// failed open and skip everything that depends on this document.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;

        /// <summary>
        /// Always returns the same constant string; it takes no input and does not touch the
        /// grading state.
        /// </summary>
        public string Availability()
        { 
            return "available"; 
        }

        /// <summary>
        /// Builds the report in one pass: open, score and close the documents, then assemble the
        /// results. The return value is the results field itself, so repeated calls on one instance
        /// return the same object with more content added.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            //--------------------------------文件检查--------------------------------   
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // OpenDoc yields its error strings while it tries to open the user file and sets
                // user_doc through ref. The errors are kept whether or not the document ends up
                // opened.
                openDocErrors.Add(error);
            }

            // With no user document, no score point runs and the answer document is never opened.
            // The report then carries only Score 0, Count 0, Style and any OpenDocErrors.
            if (user_doc != null)
            {
                // The answer document is opened only after the user document succeeded, so its
                // open errors can appear only in that case.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }

                // Every score point reads both documents, so all of them sit inside this check.
                // The answer document is closed before the user document at the end of this block.
                if (answer_doc != null)
                {

                    #region 第一部分 文档基本设置

                    // Reduces a document to a single key: doc true when the document reference is
                    // non-null, false otherwise. This point runs only after both null checks
                    // passed, so both documents yield {doc: true} here.
                    GetPrs.GetPropertiesDelegate GetPropertiesDelegate = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        if (doc != null) result.Add("doc", true);
                        else result.Add("doc", false);
                        return result;
                    };
                    try
                    {
                        // Each score point follows this shape: ScorePoint takes a point number and
                        // the comparison result, and the setters add the description, an empty
                        // solution, the full marks, a message template and the marking mode. Then
                        // the result, the user score and the wrong messages are copied into the
                        // shared fields. Here the delegate above is passed with a null fourth
                        // argument in Equal mode.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesDelegate, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("应存在“WPS演示.pptx”文件");
                        sp.setSolution("");
                        sp.setTotalScore(0.5d);
                        sp.setWrongInfoTemplet("当前未存在“WPS演示.pptx”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);                       
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception costs only this point. Its message is stored under
                        // the point number, nothing from this point goes into data or totalScore,
                        // and the next try block still runs.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the slide counts of the two documents in Equal mode. The
                        // template fills {userValue}, so a failing message reports the user's
                        // count.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应共包含8张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前共有“{userValue}”张幻灯片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Each layout point passes a list of slide numbers starting at 1 for the
                        // first slide; this one lists slide 1 only. The boolean argument is false
                        // in all five layout points.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第1张幻灯片版式应为“标题幻灯片”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Checks four slides in one point. The template uses {key}, so a failing
                        // message names the slide whose layout differs rather than reporting one
                        // value for the whole group.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2, 3, 5, 6}, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第2、3、5、6张幻灯片版式应为“标题和内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Single-slide layout check for slide 4; like 2.2 it reports the user's
                        // layout name through {userValue}.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第4张幻灯片版式应为“两栏内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片版式应为“仅标题”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第8张幻灯片版式应为“空白”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2d);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Lists all eight slides with an empty string argument and is worth 0.4.
                        // The template uses {key}, so a failing message names the slide.
                        ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8}, "", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为所有幻灯片应用“流畅.thmx”的主题");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片未应用“流畅”母版下的版式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }
                    // Builds one JObject that merges three GetShapeProperties calls: title
                    // placeholders on slides 1–7, body placeholders on slides 1, 4, 5, 6 and 7,
                    // and a text match on slide 8. The key names it produces show up in the 2.8
                    // messages through {key}, which is why the suffixes added here are stripped
                    // again after scoring.
                    GetPrs.GetPropertiesDelegate title_body = (ref PresentationDocument doc) =>
                    {
                        // Title placeholders are requested with type "title", a list of accepted
                        // names and index 1. The last list names the keys wanted back, one per
                        // slide, in the form slide number followed by "_sp".
                        JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7}, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" });
                        // The body call leaves out slides 2 and 3 and accepts a wider set of
                        // placeholder names. It asks for keys of the same form as the title call,
                        // so its keys would clash with the title keys if they were not renamed.
                        JObject r = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 4, 5, 6, 7 }, "", "body", new List<string> { "文本", "内容", "Content", "Title", "副标题" }, 1, new List<string> { "1_sp", "4_sp", "5_sp", "6_sp", "7_sp" });
                        // Appending "_body" keeps, for example, "1_sp" from the title call apart
                        // from "1_sp_body" from the body call. JObject.Add throws on a duplicate
                        // key, so without the suffix this lambda would throw for slide 1.
                        foreach (KeyValuePair<string, JToken> kv in r) result.Add(kv.Key + "_body", kv.Value);
                        // Slide 8 is found by its text rather than by placeholder type, with an
                        // empty type and a null name list. Its result comes back under "8_sp".
                        r = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期，我们相聚在日月潭！", "", null, 1, new List<string> { "8_sp" });
                        // The slide 8 entry is copied under "8" only when the text was found. A
                        // document without that text simply has no "8" key.
                        if (r["8_sp"] != null) result.Add("8", r["8_sp"]);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, title_body, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，每张幻灯片中的文本内容应与“WPS演示_素材.docx”中相对应的一致");
                        sp.setSolution("");
                        sp.setTotalScore(1.0d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // The "_sp" and "_body" suffixes would otherwise appear in the messages
                        // through {key}. For example, a message containing "4_sp_body" becomes one
                        // containing "4". The cleaned list replaces the point's own wrong info and
                        // is also appended to the shared wrongInfo.
                        JArray wrongInfoTemp = new JArray();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            string wrongTemp = wrong.Replace("_sp", "").Replace("_body", "");
                            wrongInfoTemp.Add(wrongTemp);
                            wrongInfo.Add(wrongTemp);
                        }
                        sp.setWrongInfo(wrongInfoTemp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }
                    // Collects only the east-Asian typeface values for title text, body text and
                    // the slide 8 text into one JObject.
                    GetPrs.GetPropertiesDelegate alltext_font = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r = GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 }, "", "title", new List<string> { "标题", "Title" }, 1);
                        // Title keys are kept only if they contain "ea", and "_ea_typeface" is
                        // removed from them. So a key like "1_ea_typeface" becomes "1". The body
                        // keys below keep their full names, so the two sets cannot collide.
                        foreach (KeyValuePair<string, JToken> kv in r) if (kv.Key.Contains("ea")) result.Add(kv.Key.Replace("_ea_typeface", ""), kv.Value);
                        // Body text is read from slides 1, 4, 5 and 6 only, which is a shorter
                        // list than the body call in 2.8. It also accepts a different set of
                        // placeholder names, including subtitle names.
                        r = GetPrs.GetFont(ref doc, new List<int> { 1, 4, 5, 6}, "", "body", new List<string> { "SubTitle", "副标题", "文本", "内容", "Content", "Text" }, 1);
                        foreach (KeyValuePair<string, JToken> kv in r) if (kv.Key.Contains("ea")) result.Add(kv.Key, kv.Value);
                        // Slide 8 is matched by its text. Its "8_ea_typeface" value is stored
                        // under "8", matching the key form used for the title entries.
                        r = GetPrs.GetFont(ref doc, new List<int> { 8 }, "暑期，我们相聚在日月潭！", "", null, 1);
                        if (r["8_ea_typeface"] != null) result.Add("8", r["8_ea_typeface"]);
                        return result;
                    };
                    try
                    {
                        // The lambda yields typeface values rather than true/false flags, so Equal
                        // mode compares the actual font names in the two documents.
                        ScorePoint sp = new ScorePoint("2.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, alltext_font, null, CheckPrs.CheckMode.Equal)); //全部为幼圆
                        sp.setDescription("“WPS演示.pptx”中，幻灯片中所有文字的字体应统一设置为“幼圆”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片中的文本字体未全部设置为“幼圆”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第1张幻灯片
                    try
                    {
                        // Locates a picture on slide 1 from the four EMU numbers and compares its
                        // image_hash in CheckImage mode instead of Equal, which 9.1 and 10.5 use
                        // for the same key.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 1, 0, 1200000, 9753600, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp.setDescription("“WPS演示.pptx”中，第1张幻灯片中应插入“图片1.jpg”，并参照“参考图片.docx”适当调整位置");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前未在适当位置插入图片“图片1.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses different region numbers from 3.1 to find the slide 1 picture. It
                        // asks only for the soft-edge entry of the picture's effect list.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 1, 0, 0, 12552000, 7218000, new List<string> { "pic_spPr_effectLst_softEdge" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为第1张幻灯片中的图片应用柔化边缘的图片效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前图片未应用柔化边缘效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第2张幻灯片
                    // Merges two SmartArt reads of slide 2 into one JObject: every key from the
                    // layout part, and only the non-empty values from the data model.
                    GetPrs.GetPropertiesDelegate sa_layout = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r1 = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        // Layout keys are copied whatever their value. If a key from the data read
                        // below had the same name, the second JObject.Add would throw and 4.1
                        // would record an exception instead of a result.
                        foreach (KeyValuePair<string, JToken> kv in r1) result.Add(kv.Key, kv.Value);
                        JObject r2 = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        // Entries whose text is empty are skipped, so an empty node in the data
                        // model adds no key and cannot cause a mismatch on its own.
                        foreach (KeyValuePair<string, JToken> kv in r2) if (kv.Value.ToString().Length > 0) result.Add(kv.Key, kv.Value);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, sa_layout, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第2张幻灯片标题下的文字应转化为“垂直框列表”的智能图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.8d);
                        sp.setWrongInfoTemplet("当前未存在布局为“垂直框列表”的智能图形");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // This point uses Contain mode with the string "simple", unlike the Equal
                        // mode of the other SmartArt points. The region numbers are wider than
                        // those used by sa_layout.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "simple", CheckPrs.CheckMode.Contain));
                        sp.setDescription("“WPS演示.pptx”中，应为第2张幻灯片中的智能图形应用“着色1”中的样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前智能图形未应用“着色1”中的样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    // Maps each piece of SmartArt text on slide 2 that is set in the "幼圆" typeface
                    // to that font name, so text in any other font drops out of the result.
                    GetPrs.GetPropertiesDelegate alltext_font1 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // This local named data hides the data field only inside the lambda. The
                        // data.Add calls in the 4.3 try block still add to the field.
                        DiagramDataPart data = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000, 1);
                        if (data != null)
                        {
                            // Only diagram points with non-empty inner text are visited, so empty
                            // points produce no key.
                            foreach (Point point in data.DataModelRoot.PointList.Elements<Point>().Where(p => p.InnerText.Length > 0))
                            {
                                string text = "";
                                // Only the first paragraph of each point is read; any later
                                // paragraphs in the same point are ignored.
                                Paragraph? paragraph = point.Descendants<Paragraph>().FirstOrDefault();
                                if (paragraph != null)
                                {
                                    foreach (Run run in paragraph.Elements<Run>())
                                    {
                                        // With no EastAsianFont in the run, ?. yields null, the
                                        // comparison is false and the run is skipped. An
                                        // EastAsianFont element without a Typeface value would
                                        // make ToString throw, which ends in the 4.3 catch.
                                        if (run.Descendants<EastAsianFont>().FirstOrDefault()?.Typeface.ToString() == "幼圆")
                                            text += run.InnerText;
                                    }

                                }
                                // The key is the concatenated text of the matching runs. For
                                // example, a node whose first paragraph has runs "A" in 幼圆 and "B"
                                // in another font yields the key "A" instead of "AB", which no
                                // longer matches an answer key "AB". Two nodes with the same text
                                // would make Add throw.
                                if (text.Length > 0) result.Add(text, "幼圆");
                            }
                            
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, alltext_font1, null, CheckPrs.CheckMode.Equal)); //全部为幼圆
                        sp.setDescription("“WPS演示.pptx”中，第2张幻灯片中智能图形的文字字体应为“幼圆”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前智能图形中文本“{key}”的字体未设置为“幼圆”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第3张幻灯片
                    // Reports only whether the table on slide 3 has a style ID that differs from
                    // the one GUID listed here. The user's actual style does not need to match the
                    // answer's style.
                    GetPrs.GetPropertiesDelegate table_styleid = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r = GetPrs.GetTablePropertiesInSlide(ref doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_tableStyleId" });
                        // A missing style ID, or one equal to the listed GUID, adds no key. The
                        // result is then empty and differs from an answer document that does carry
                        // a different style ID.
                        if (r["tblPr_tableStyleId"] != null && r["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}") result.Add("tblPr_tableStyleId", true);
                        return result;
                    };
                    try
                    {
                        // Asks for the 16 cell keys in row_column form, from "1_1tc" to "4_4tc",
                        // so it covers a 4 by 4 grid. The point is worth 0.8, the largest of the
                        // table points.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_1tc", "1_2tc", "1_3tc", "1_4tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "3_1tc", "3_2tc", "3_3tc", "3_4tc", "4_1tc", "4_2tc", "4_3tc", "4_4tc" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第3张幻灯片下的文字应转换为表格，表格内容参照“参考图片.docx”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8d);
                        sp.setWrongInfoTemplet("当前表格内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, table_styleid, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为第3张幻灯片中的表格应用一种表格样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前表格未应用一种样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares only the three table flags for the first row, banded rows and
                        // banded columns, all in Equal mode.
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_firstRow", "tblPr_bandRow", "tblPr_bandCol" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第3张幻灯片中的表格应取消首行填充和隔行填充，设置为隔列填充");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前表格未取消首行填充和隔行填充，或者未设置隔列填充");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // For each of the 16 cells, asks for the alignment of the cell's first
                        // paragraph and the cell's vertical anchor. That makes 32 keys, and all of
                        // them must match.
                        ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_1tc_txBody_p0_pPr_algn", "1_1tc_tcPr_anchor", "1_2tc_txBody_p0_pPr_algn", "1_2tc_tcPr_anchor", "1_3tc_txBody_p0_pPr_algn", "1_3tc_tcPr_anchor", "1_4tc_txBody_p0_pPr_algn", "1_4tc_tcPr_anchor", "2_1tc_txBody_p0_pPr_algn", "2_1tc_tcPr_anchor", "2_2tc_txBody_p0_pPr_algn", "2_2tc_tcPr_anchor", "2_3tc_txBody_p0_pPr_algn", "2_3tc_tcPr_anchor", "2_4tc_txBody_p0_pPr_algn", "2_4tc_tcPr_anchor", "3_1tc_txBody_p0_pPr_algn", "3_1tc_tcPr_anchor", "3_2tc_txBody_p0_pPr_algn", "3_2tc_tcPr_anchor", "3_3tc_txBody_p0_pPr_algn", "3_3tc_tcPr_anchor", "3_4tc_txBody_p0_pPr_algn", "3_4tc_tcPr_anchor", "4_1tc_txBody_p0_pPr_algn", "4_1tc_tcPr_anchor", "4_2tc_txBody_p0_pPr_algn", "4_2tc_tcPr_anchor", "4_3tc_txBody_p0_pPr_algn", "4_3tc_tcPr_anchor", "4_4tc_txBody_p0_pPr_algn", "4_4tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第3张幻灯片中的表格中文本对齐方式应为水平垂直方向都“居中”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前表格中的文本未设置水平垂直均居中");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // For each of the 16 cells, compares the east-Asian and Latin typefaces of
                        // the first run of the first paragraph. Later runs or paragraphs in a cell
                        // are not part of the check.
                        ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 3, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_1tc_txBody_p0_r0_rPr_ea_typeface", "1_1tc_txBody_p0_r0_rPr_latin_typeface", "1_2tc_txBody_p0_r0_rPr_ea_typeface", "1_2tc_txBody_p0_r0_rPr_latin_typeface", "1_3tc_txBody_p0_r0_rPr_ea_typeface", "1_3tc_txBody_p0_r0_rPr_latin_typeface", "1_4tc_txBody_p0_r0_rPr_ea_typeface", "1_4tc_txBody_p0_r0_rPr_latin_typeface", "2_1tc_txBody_p0_r0_rPr_ea_typeface", "2_1tc_txBody_p0_r0_rPr_latin_typeface", "2_2tc_txBody_p0_r0_rPr_ea_typeface", "2_2tc_txBody_p0_r0_rPr_latin_typeface", "2_3tc_txBody_p0_r0_rPr_ea_typeface", "2_3tc_txBody_p0_r0_rPr_latin_typeface", "2_4tc_txBody_p0_r0_rPr_ea_typeface", "2_4tc_txBody_p0_r0_rPr_latin_typeface", "3_1tc_txBody_p0_r0_rPr_ea_typeface", "3_1tc_txBody_p0_r0_rPr_latin_typeface", "3_2tc_txBody_p0_r0_rPr_ea_typeface", "3_2tc_txBody_p0_r0_rPr_latin_typeface", "3_3tc_txBody_p0_r0_rPr_ea_typeface", "3_3tc_txBody_p0_r0_rPr_latin_typeface", "3_4tc_txBody_p0_r0_rPr_ea_typeface", "3_4tc_txBody_p0_r0_rPr_latin_typeface", "4_1tc_txBody_p0_r0_rPr_ea_typeface", "4_1tc_txBody_p0_r0_rPr_latin_typeface", "4_2tc_txBody_p0_r0_rPr_ea_typeface", "4_2tc_txBody_p0_r0_rPr_latin_typeface", "4_3tc_txBody_p0_r0_rPr_ea_typeface", "4_3tc_txBody_p0_r0_rPr_latin_typeface", "4_4tc_txBody_p0_r0_rPr_ea_typeface", "4_4tc_txBody_p0_r0_rPr_latin_typeface" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第3张幻灯片中的表格中文字体应为“幼圆”，英文字体为“Arial”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前表格中的文本字体未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第4张幻灯片
                    try
                    {
                        // The picture on slide 4 is searched with a first region number of 3600000
                        // rather than 0, and its hash is compared in CheckImage mode like 3.1.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 3600000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp.setDescription("“WPS演示.pptx”中，第4张幻灯片右侧应存在“图片2.jpg”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片的右侧未插入图片“图片2.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the preset geometry name of the slide 4 picture, found with the
                        // full-slide numbers 0, 0, 12192000, 6858000.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第4张幻灯片中的图片应裁剪为“对角圆角矩形”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中的图片未裁剪为“对角圆角矩形”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares six attributes of the outer shadow: blur radius, the two scale
                        // values, alignment, preset colour and its alpha. Any one differing fails
                        // the point.
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_effectLst_outerShdw_blurRad", "pic_spPr_effectLst_outerShdw_sx", "pic_spPr_effectLst_outerShdw_sy", "pic_spPr_effectLst_outerShdw_algn", "pic_spPr_effectLst_outerShdw_prstClr_val", "pic_spPr_effectLst_outerShdw_prstClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为第4张幻灯片中的图片应用“居中偏移”的阴影效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前幻灯片中的图片未设置“居中偏移”阴影效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第5张幻灯片
                    try
                    {
                        // Finds the slide 5 body placeholder whose text contains the given phrase
                        // and compares only the buNone entry of its first paragraph.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "搭乘游艇，乘风游湖", "body", new List<string> { "文本", "内容" },1, new List<string> { "5_sp_txBody_p0_pPr_buNone" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片标题下的第一行文本应不存在项目符号");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前段落“搭乘游艇，乘风游湖……”的项目符号未取消");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    // Yields {spc: true} when the slide 5 shape containing "搭乘时间" has any one of
                    // three spacing values. These are spacing after the first paragraph, or line
                    // spacing or spacing before the second paragraph.
                    GetPrs.GetPropertiesDelegate paragraph_1_spacing = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // A null key list is passed, and the checks below read specific property
                        // keys from whatever comes back. The else-if chain means at most one "spc"
                        // key is added, so Add cannot throw on a duplicate.
                        JObject r = GetPrs.GetShapeProperties(ref doc, new List<int> { 5 }, "搭乘时间", "", null, 1, null);
                        if (r["5_sp_txBody_p0_pPr_spcAft_spcPts_val"] != null) result.Add("spc", true);
                        else if (r["5_sp_txBody_p1_pPr_lnSpc_spcPct_val"] != null) result.Add("spc", true);
                        else if (r["5_sp_txBody_p1_pPr_spcBef_spcPts_val"] != null) result.Add("spc", true);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, paragraph_1_spacing, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片标题下的第一行文本的段后间距应增大");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前第5张幻灯片中文本“搭乘游艇，乘风游湖……”的段后间距未增大");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same check as 7.1, on slide 6, with a different text prefix.
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "「日月潭缆车」连结", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "6_sp_txBody_p0_pPr_buNone" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第6张幻灯片标题下的第一行文本应不存在项目符号");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前段落“「日月潭缆车」连结……”的项目符号未取消");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate paragraph_2_spacing = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Mirrors paragraph_1_spacing for slide 6, locating the shape by the text
                        // "搭乘地点" and accepting the same three spacing properties.
                        JObject r = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "搭乘地点", "", null, 1, null);
                        if (r["6_sp_txBody_p0_pPr_spcAft_spcPts_val"] != null) result.Add("spc", true);
                        else if (r["6_sp_txBody_p1_pPr_lnSpc_spcPct_val"] != null) result.Add("spc", true);
                        else if (r["6_sp_txBody_p1_pPr_spcBef_spcPts_val"] != null) result.Add("spc", true);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, paragraph_2_spacing, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第6张幻灯片标题下的第一行文本的段后间距应增大");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前第6张幻灯片中文本“「日月潭缆车」连结……”的段后间距未增大");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    // Hashes every picture that is a direct child of the slide 5 shape tree and
                    // emits them as 0_image_hash, 1_image_hash and so on. This lets 8.1 compare
                    // the set of images without depending on where they are placed.
                    GetPrs.GetPropertiesDelegate pictures_hash = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        SlidePart? slide = Common.GetSlidePart(ref doc, 5);
                        if (slide != null)
                        {
                            // Elements reads only direct children, so pictures nested inside a
                            // group shape are not included.
                            List<DocumentFormat.OpenXml.Presentation.Picture>? pictures = slide?.Slide?.CommonSlideData?.ShapeTree?.Elements<DocumentFormat.OpenXml.Presentation.Picture>().ToList();
                            if (pictures != null)
                            {
                                //修改插入的图片顺序，用体积小的图片比较
                                for (int i = 0; i < pictures.Count(); i++)
                                {
                                    // Before the hashes are taken, entries are swapped based on
                                    // the byte length of the embedded image streams. The index
                                    // that becomes part of each key therefore comes from this
                                    // size-based reordering rather than the shape-tree order.
                                    Picture temp = pictures[i];
                                    string rid = temp.BlipFill.Blip.Embed;
                                    // The length comes from the ImagePart stream, so it is the
                                    // stored file size and not the displayed size. An embed ID
                                    // that does not resolve to an ImagePart makes the cast yield
                                    // null and the call throw, which ends in the 8.1 catch.
                                    long length = (slide.GetPartById(rid) as ImagePart).GetStream().Length;
                                    for (int j = 1; j < pictures.Count(); j++)
                                    {
                                        Picture temp2 = pictures[j];
                                        string rid2 = temp2.BlipFill.Blip.Embed;
                                        if ((slide.GetPartById(rid2) as ImagePart).GetStream().Length > length)
                                        {
                                            pictures[i] = temp2;
                                            pictures[j] = temp;
                                        }
                                    }
                                }
                                // The keys are numbered from 0 in the reordered list. Both
                                // documents must end up with the same images at the same indexes
                                // for every key to match.
                                for (int i = 0; i < pictures.Count; i++)
                                {
                                    string rid = pictures[i].BlipFill.Blip.Embed;
                                    ImagePart picturePart = (slide.GetPartById(rid) as ImagePart)!;
                                    result.Add(i + "_image_hash", Common.GetImageHash(picturePart));
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, pictures_hash, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中应存在“图片3.jpg”和“图片4.jpg”两张图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中未插入“图片3.jpg”或“图片4.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    // Combines three facts about slide 5: the hash of the picture found in a given
                    // region, how many shapes come before the first picture in the shape tree, and
                    // that first picture's hash.
                    GetPrs.GetPropertiesDelegate pictures_position = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // The picture in this region is stored as 1_image_hash. If no picture is
                        // found there, the key is simply missing.
                        JObject r1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 5, 360000, 3600000, 9000000, 6858010, new List<string> { "image_hash" });
                        if (r1["image_hash"] != null) result.Add("1_image_hash", r1["image_hash"]);
                        Slide? slides = Common.GetSlide(ref doc, 5);
                        if (slides != null)
                        {
                            var shapeTree = slides?.CommonSlideData?.ShapeTree; 
                            if (shapeTree != null)
                            {
                                // Shape-tree order is drawing order, with earlier children drawn
                                // underneath. Counting shapes before the first picture measures
                                // how many shapes lie below it. For example, a tree of title
                                // shape, body shape, picture gives layer 2, and picture, title,
                                // body gives layer 0.
                                int layer = 0;
                                foreach (var child in shapeTree.Elements()) //检查图片是否在文字的下一层
                                {
                                    // The test is on the .NET type name's ending, so Shape,
                                    // GroupShape and ConnectionShape all count. The group's own
                                    // property elements end differently and are not counted.
                                    if (child.GetType().ToString().EndsWith("Shape")) layer++;
                                    if (child.GetType().ToString().EndsWith("Picture"))
                                    {
                                        result.Add("layer", layer);
                                        string rid = (child as Picture)!.BlipFill.Blip.Embed;
                                        ImagePart picturePart = (slides.SlidePart!.GetPartById(rid) as ImagePart)!;
                                        result.Add("2_image_hash", Common.GetImageHash(picturePart));
                                        // Only the first picture in tree order is recorded, so
                                        // 2_image_hash identifies which image sits lowest among
                                        // the pictures.
                                        break;
                                    }
                                }
                            }
                            
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, pictures_position, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应参照“参考图片.docx”适当调整两张图片的位置和大小，并将“图片4.jpg”置于底层");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前“图片3.jpg”和“图片4.jpg”的位置未适当调整，或者“图片4.jpg”未置于底层");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The list {1} selects the first animation, and keys carry the same number
                        // as a prefix, as in "1_cTn_presetID". Only the preset ID is compared
                        // here.
                        ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 5, 360000, 3600000, 9000000, 6858010, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为第5张幻灯片中图片游艇添加“飞入”动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前图片游艇未设置“飞入”动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Adds the two time-animated values of each of the first two anim elements
                        // to the preset ID, so both the effect and its motion values must match.
                        ScorePoint sp = new ScorePoint("8.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 5, 360000, 3600000, 9000000, 6858010, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetID", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，第5张幻灯片中图片游艇动画效果应修改为“自左下部”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前图片游艇的动画方向未设置为“自左下部”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")");
                    }
                    // Yields {1_cTn_nodeType: true} when the first animation of the slide 5
                    // picture exists and its node type is anything other than clickEffect. The
                    // point therefore accepts any non-click trigger rather than one specific
                    // trigger.
                    GetPrs.GetPropertiesDelegate timing = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r = GetPrs.GetPictureAnimations(ref doc, 5, 360000, 3600000, 9000000, 6858010, 1, 1, new List<int> { 1 });
                        if (r["1_cTn_nodeType"] != null && r["1_cTn_nodeType"].ToString() != "clickEffect") result.Add("1_cTn_nodeType", true);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, timing, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中图片游艇动画应设置为在播放所在幻灯片时能自动进入幻灯片页面");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前图片游艇的动画未自动开始");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The shape is found by its name, from three accepted names, with no text
                        // or placeholder type. The whole shape-properties entry "5_sp_spPr" must
                        // match.
                        ScorePoint sp = new ScorePoint("8.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, new List<string> { "5_sp_spPr" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中游艇图片上方应存在“椭圆形标注”的形状");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中未插入“椭圆形标注”形状");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares only the no-fill marker and the line's preset dash value of the
                        // same shape used in 8.6.
                        ScorePoint sp = new ScorePoint("8.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, new List<string> { "5_sp_spPr_noFill", "5_sp_spPr_ln_prstDash_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中“椭圆形标注”形状的填充应为“无填充颜色”，形状轮廓为“短划线”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前椭圆形标注的填充颜色未设置为“无填充颜色”，或者形状轮廓未设置为“短划线”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The key "5_sp" carries the shape's value, which the template reports as
                        // {userValue} in a failing message.
                        ScorePoint sp = new ScorePoint("8.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, new List<string> { "5_sp" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中“椭圆形标注”形状中应存在文本“开船啰！”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前椭圆形标注的内容为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses the ...R variant of the shape animation check, unlike 8.10. It
                        // compares only the preset class of the first animation on the named
                        // shape.
                        ScorePoint sp = new ScorePoint("8.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 5, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中的“椭圆形标注”形状应添加一种适合的进入动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前椭圆形标注未设置一种进入动画效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The list {2} selects the second animation, and the key prefix matches
                        // it. The node type decides whether it runs after the first one.
                        ScorePoint sp = new ScorePoint("8.10", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", "", new List<string> { "对话气泡: 椭圆形", "椭圆", "Ellipse" }, 1, 1, new List<int> { 2 }, new List<string> { "2_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第5张幻灯片中形状动画应设置为在游艇图片飞入页面后自动出现");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前椭圆形标注形状的动画未设置在游艇动画播放完后自动开始");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第6张幻灯片
                    try
                    {
                        // Searches slide 6 with region numbers that differ from the full-slide
                        // numbers used elsewhere. The image hash is compared in Equal mode, not
                        // CheckImage.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第6张幻灯片应插入“图片5.gif”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前未插入图片“图片5.gif”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    // Derives alignment flags from the slide 6 picture's position instead of
                    // reading a stored alignment setting.
                    GetPrs.GetPropertiesDelegate alignment_rt = (ref PresentationDocument doc) =>
                    {
                        // Slide width comes from the presentation's SlideSize in EMUs. Parsing its
                        // text would throw for a value outside the int range.
                        int slide_width = int.Parse(doc.PresentationPart!.Presentation!.SlideSize!.Cx!.ToString());
                        JObject result = new JObject();
                        JObject r = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, -360000, -360000, 12552000, 7218000, new List<string> { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y", "pic_spPr_xfrm_ext_cx" });
                        if (r["pic_spPr_xfrm_off_x"] != null && r["pic_spPr_xfrm_ext_cx"] != null)
                        {
                            int left = int.Parse(r["pic_spPr_xfrm_off_x"]!.ToString());
                            int width = int.Parse(r["pic_spPr_xfrm_ext_cx"]!.ToString());
                            // Right-aligned means the right edge lies within 10 EMUs of the slide
                            // edge. Example: width 12192000, left 9000000 and picture width
                            // 3192000 give 12192000 − 9000000 − 3192000 = 0, so algn_r is set.
                            if (Math.Abs(slide_width - left - width) < 10) result.Add("algn_r", true); //右对齐
                        }
                        if (r["pic_spPr_xfrm_off_y"] != null)
                        {
                            // Top alignment is a plain string comparison, so only an offset of
                            // exactly 0 counts.
                            if (r["pic_spPr_xfrm_off_y"]!.ToString() == "0") result.Add("algn_t", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, alignment_rt, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第6张幻灯片中图片的对齐方式应设置为“右对齐”与“靠上对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前图片的对齐方式未设置为“右对齐”，或者未设置“靠上对齐”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第7张幻灯片
                    // Builds a key for every direct-child picture on slide 7 whose description
                    // mentions one of the three image names.
                    GetPrs.GetPropertiesDelegate pictures_order = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Slide? slides = Common.GetSlide(ref doc, 7);
                        if (slides != null)
                        {
                            foreach (var child in slides.CommonSlideData!.ShapeTree!.Elements<Picture>()) 
                            {
                                // The description is the picture's alt text, which is null when
                                // absent. The whole description string becomes the key, so its
                                // full text must match the answer's. The indexer is used, so two
                                // pictures with the same description overwrite one entry instead
                                // of throwing.
                                string? des = child.NonVisualPictureProperties!.NonVisualDrawingProperties!.Description?.ToString(); //图片的Description
                                if (des != null) if (des.Contains("图片6") || des.Contains("图片7") || des.Contains("图片8")) result[des] = true;
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, pictures_order, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片中应存在“图片6.jpg”、“图片7.jpg”和“图片8.jpg”三张图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前未插入图片“图片6.jpg”、“图片7.jpg”或“图片8.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }
                    // Yields one effect flag per picture in three slide 7 regions, plus a pos_sort
                    // flag when the three pictures are side by side from left to right. A null key
                    // list is passed, and the loops then filter the returned keys by name.
                    GetPrs.GetPropertiesDelegate effectLst = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                        JObject r2 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 3000000, 1200000, 9753600, 6858000, null);
                        JObject r3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                        int border = 0;
                        int effect = 0;
                        // A picture is flagged when any line key or effect-list key under its
                        // shape properties has a non-empty value. The border and effect counters
                        // exist only to test whether that sum is greater than 0.
                        foreach (KeyValuePair<string, JToken> kv in r1)
                        {
                            if (kv.Key.Contains("pic_spPr_ln") && kv.Value.ToString().Length > 0) border++;
                            else if (kv.Key.Contains("pic_spPr_effectLst") && kv.Value.ToString().Length > 0) effect++;
                        }
                        if (border + effect > 0) result.Add("1_effectLst", true);
                        // The counters are reset before each region's loop, so one picture's line
                        // or effect cannot flag another.
                        border = 0; effect = 0;
                        foreach (KeyValuePair<string, JToken> kv in r2)
                        {
                            if (kv.Key.Contains("pic_spPr_ln") && kv.Value.ToString().Length > 0) border++;
                            else if (kv.Key.Contains("pic_spPr_effectLst") && kv.Value.ToString().Length > 0) effect++;
                        }
                        if (border + effect > 0) result.Add("2_effectLst", true);
                        border = 0; effect = 0;
                        foreach (KeyValuePair<string, JToken> kv in r3)
                        {
                            if (kv.Key.Contains("pic_spPr_ln") && kv.Value.ToString().Length > 0) border++;
                            else if (kv.Key.Contains("pic_spPr_effectLst") && kv.Value.ToString().Length > 0) effect++;
                        }
                        if (border + effect > 0) result.Add("3_effectLst", true);
                        // The positions are read only when all three regions returned something. A
                        // returned object missing an offset or width key makes the parse throw,
                        // which ends in the 10.2 catch.
                        if (r1.HasValues && r2.HasValues && r3.HasValues)
                        {
                            int x1 = int.Parse(r1["pic_spPr_xfrm_off_x"]!.ToString());
                            int ex1 = int.Parse(r1["pic_spPr_xfrm_ext_cx"]!.ToString());
                            int x2 = int.Parse(r2["pic_spPr_xfrm_off_x"]!.ToString());
                            int ex2 = int.Parse(r2["pic_spPr_xfrm_ext_cx"]!.ToString());
                            int x3 = int.Parse(r3["pic_spPr_xfrm_off_x"]!.ToString());
                            // Requires strict left-to-right order with gaps. Example: pictures at
                            // 0 width 3000000, 4000000 width 3000000 and 8000000 give 3000000 <
                            // 4000000 and 7000000 < 8000000, so pos_sort is set; touching edges
                            // would fail the strict comparison.
                            if (x1 + ex1 < x2 && x2 + ex2 < x3) result.Add("pos_sort", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, effectLst, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应参照“参考图片.docx”，为第7张幻灯片的三张图片添加一种图片效果并进行排列");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中的三张图片未设置一种图片效果，或者图片排列顺序与参考文件不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }
                    // Reads the same three slide 7 regions as effectLst and yields flags for equal
                    // top offsets and equal horizontal gaps.
                    GetPrs.GetPropertiesDelegate alignment_t = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                        JObject r2 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 3000000, 1200000, 9753600, 6858000, null);
                        JObject r3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                        if (r1.HasValues && r2.HasValues && r3.HasValues)
                        {
                            int t1 = int.Parse(r1["pic_spPr_xfrm_off_x"]!.ToString());
                            int y1 = int.Parse(r1["pic_spPr_xfrm_off_y"]!.ToString());
                            int ex1 = int.Parse(r1["pic_spPr_xfrm_ext_cx"]!.ToString());
                            int t2 = int.Parse(r2["pic_spPr_xfrm_off_x"]!.ToString());
                            int y2 = int.Parse(r2["pic_spPr_xfrm_off_y"]!.ToString());
                            int ex2 = int.Parse(r2["pic_spPr_xfrm_ext_cx"]!.ToString());
                            int t3 = int.Parse(r3["pic_spPr_xfrm_off_x"]!.ToString());
                            int y3 = int.Parse(r3["pic_spPr_xfrm_off_y"]!.ToString());
                            // Top alignment requires all three y offsets to be exactly equal, with
                            // no tolerance.
                            if (y1 == y2 && y1 == y3) result.Add("algn_t", true);
                            // The expression equals the right gap minus the left gap: (t3 − (t2 +
                            // ex2)) − (t2 − (t1 + ex1)). Example: 0 width 3000000, 4000000 width
                            // 3000000 and 8000000 give 1000000 − 1000000 = 0, within the 10 EMU
                            // tolerance. The third picture's width is not part of the formula.
                            if (Math.Abs(t3 + t1 + ex1 - 2 * t2 - ex2) < 10) result.Add("gap", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, alignment_t, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片中三张图片的对齐方式应设置为“顶端对齐”且图片之间的水平间距相等");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中的三张图片未“顶端对齐”，或者三张图片之间的水平间距不相等");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + ex.Message + ")");
                    }
                    // Compares the left margin of the leftmost picture with the right margin of
                    // the rightmost picture on slide 7.
                    GetPrs.GetPropertiesDelegate LR_gap = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        int slide_width = int.Parse(doc.PresentationPart!.Presentation!.SlideSize!.Cx!.ToString());
                        JObject r1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 1200000, 4572000, 6858000, null);
                        JObject r3 = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 5600000, 1200000, 12192000, 6858000, null);
                        if (r1.HasValues && r3.HasValues)
                        {
                            int x1 = int.Parse(r1["pic_spPr_xfrm_off_x"]!.ToString());
                            int x3 = int.Parse(r3["pic_spPr_xfrm_off_x"]!.ToString());
                            int ex3 = int.Parse(r3["pic_spPr_xfrm_ext_cx"]!.ToString());
                            // The expression is the right margin minus the left margin, with a
                            // tolerance of 1800 EMUs. Example: x1 500000, x3 8692000 and width
                            // 3000000 give 12192000 − 8692000 − 3000000 − 500000 = 0, so gap is
                            // set.
                            if(Math.Abs(slide_width - x3 - ex3 - x1) < 1800) result.Add("gap", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("10.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, LR_gap, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片中左右两张图片到幻灯片两侧边缘的距离应修改为相等");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片中左右两张图片到幻灯片两侧边缘的距离不相等");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Looks for a picture in a region starting at 6096000 on the first axis
                        // with a bound of 1800000 on the other. The image hash is compared in
                        // Equal mode.
                        ScorePoint sp = new ScorePoint("10.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 6096000, -360000, 12552000, 1800000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片右上角应存在“图片9.gif”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片右上角未插入“图片9.gif”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses the same region as 10.5 and compares only the rotation value of the
                        // picture's transform.
                        ScorePoint sp = new ScorePoint("10.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 6096000, -360000, 12552000, 1800000, new List<string> { "pic_spPr_xfrm_rot" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第7张幻灯片右上角图片的旋转角度应修改为“300度”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前右上角图片的旋转角度未设置为“300度”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第8张幻灯片
                    try
                    {
                        // Compares the hash of the slide 8 background image under the key
                        // "8_image_hash".
                        ScorePoint sp = new ScorePoint("11.1", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 8 }, new List<string> { "8_image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第8张幻灯片背景应为“图片10.png”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前幻灯片的背景图片未设置为“图片10.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }
                    // Counts fill, line and effect keys on the first run of the slide 8 shape
                    // whose text contains "暑期". It flags the text only when more than three such
                    // keys exist.
                    GetPrs.GetPropertiesDelegate effectLst_8 = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期", "", null, 1, null);

                        int fillCount = 0, lineCount = 0, effectCount = 0;
                        // The else-if chain puts each key in at most one count. Example: two
                        // solidFill keys, one ln key and one effectLst key sum to 4, which is more
                        // than 3, so effectLst is set; three keys in total would not be enough.
                        foreach (KeyValuePair<string, JToken> kv in r1)
                        {
                            if (kv.Key.Contains("r0_rPr_solidFill")) fillCount++;
                            else if (kv.Key.Contains("r0_rPr_ln")) lineCount++;
                            else if (kv.Key.Contains("r0_rPr_effectLst")) effectCount++;
                        }
                        if (fillCount + lineCount + effectCount > 3) result.Add("effectLst", true);
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, effectLst_8, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第8张幻灯片中的文本应设置为艺术字");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前段落“暑期，我们相聚在日月潭！”未设置一种艺术字效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + ex.Message + ")");
                    }
                    // Starts from the full GetFont result for the slide 8 text and adds the first
                    // paragraph's alignment. So both the fonts and the alignment must match the
                    // answer.
                    GetPrs.GetPropertiesDelegate font_algn = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetFont(ref doc, new List<int> { 8 }, "暑期", "", null, 1);//字体幼圆
                        JObject r1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "暑期", "", null, 1, new List<string> { "8_sp_txBody_p0_pPr_algn" });
                        // The indexer is used instead of Add, so an alignment key already returned
                        // by GetFont is overwritten rather than causing a throw.
                        if(r1["8_sp_txBody_p0_pPr_algn"] != null) result["8_sp_txBody_p0_pPr_algn"] = r1["8_sp_txBody_p0_pPr_algn"];//对齐居中
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, font_algn, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第8张幻灯片中文本的字体应设置为“幼圆”，且“居中对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前段落“暑期，我们相聚在日月潭！”的字体未设置为“幼圆”，或者未设置“居中对齐”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + ex.Message + ")");
                    }
                    // Yields a fill flag when the slide 8 text shape's solid fill uses white, as
                    // either the scheme colour bg1 or the RGB value FFFFFF, and a second flag when
                    // an alpha value is present on either colour kind.
                    GetPrs.GetPropertiesDelegate shape_fill_transparency = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        JObject r1 = GetPrs.GetShapeProperties(
                            ref doc, 
                            new List<int> { 8 }, 
                            "暑期", 
                            "", 
                            null, 
                            1, 
                            new List<string> 
                            { 
                                "8_sp_spPr_solidFill_srgbClr_val",
                                "8_sp_spPr_solidFill_schemeClr_val",
                                "8_sp_spPr_solidFill_srgbClr_alpha_val", 
                                "8_sp_spPr_solidFill_schemeClr_alpha_val" 
                            }
                        );
                        // The alpha entries are scanned too, but only a colour value can equal bg1
                        // or FFFFFF. The break stops after the first match, so the flag is added
                        // once.
                        foreach (KeyValuePair<string, JToken> kv in r1) 
                        {
                            if (kv.Value.ToString() == "bg1" || kv.Value.ToString() == "FFFFFF")
                            {
                                result.Add("8_sp_spPr_solidFill", true);
                                break;
                            }
                        }
                        // Any alpha entry counts, whatever its value, so the point checks that
                        // transparency was set but not how much.
                        if (r1["8_sp_spPr_solidFill_srgbClr_alpha_val"] != null || r1["8_sp_spPr_solidFill_schemeClr_alpha_val"] != null) result.Add("alpha_val", true);//透明度
                        return result;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("11.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, shape_fill_transparency, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第8张幻灯片的文本框形状填充应为“白色”，且调整透明度");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前文本“暑期，我们相聚在日月潭！”所在文本框的填充颜色未设置为“白色”，或者未调整透明度");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 幻灯片切换与编号
                    try
                    {
                        // Requests a transition key and a direction key for all eight slides, for
                        // 16 keys in total. A mismatch in either one fails the point.
                        ScorePoint sp = new ScorePoint("12.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "1_dir", "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，第2-8张幻灯片的切换效果应为“擦除”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        JArray wrongInfoTemp = new JArray();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            // Removes the "_dir" suffix that {key} would otherwise put into the
                            // message. For example, a message naming "3_dir" ends up naming "3".
                            // The cleaned list replaces the point's wrong info and is also
                            // appended to the shared list.
                            string wrongTemp = wrong.Replace("_dir", "");
                            wrongInfoTemp.Add(wrongTemp);
                            wrongInfo.Add(wrongTemp);
                        }
                        sp.setWrongInfo(wrongInfoTemp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Passes a slide range of 1 to 8 with a 0d value in Equal mode. The
                        // template reports the failing slide through {key}.
                        ScorePoint sp = new ScorePoint("12.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 8, 0d, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，所有幻灯片设置自动换片时间应为“5秒”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为5秒");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Finds slide-number placeholders by the type "sldNum" on all eight
                        // slides. Slide 1 is compared through its whole "1_sp" entry, while slides
                        // 2–8 are compared through their shape properties.
                        ScorePoint sp = new ScorePoint("12.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, "", "sldNum", null, 1, new List<string> { "1_sp", "2_sp_spPr", "3_sp_spPr", "4_sp_spPr", "5_sp_spPr", "6_sp_spPr", "7_sp_spPr", "8_sp_spPr" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“WPS演示.pptx”中，应为除首张幻灯片之外的所有幻灯片添加编号");
                        sp.setSolution("");
                        sp.setTotalScore(0.4d);
                        sp.setWrongInfoTemplet("当前演示文稿的幻灯片编号未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        //--------------------------------内容检查--------------------------------
                        GetPrs.GetPropertiesDelegate slidenum_2 = (ref PresentationDocument doc) =>
                        {
                            // Reads the slide-number placeholders on slides 2–8 and blanks every
                            // value that is not "False". The displayed number text therefore does
                            // not matter; only whether each number is present does, plus the
                            // presentation's first slide number.
                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 2, 3, 4, 5, 6, 7, 8 }, "", "sldNum", new List<string> {"编号", "Slide Number"}, 1, new List<string> { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp" });
                            // Without this blanking, slide 2 showing "1" in one document and "2"
                            // in the other would mismatch even though both have a number. After
                            // it, both become empty strings and compare equal.
                            foreach (KeyValuePair<string, JToken> kv in result) if (kv.Value.ToString() != "False") result[kv.Key] = "";
                            // FirstSlideNum is the presentation-level starting number. It is added
                            // only when present, so a document without it has no firstSlideNum
                            // key.
                            if (doc.PresentationPart!.Presentation!.FirstSlideNum != null) result.Add("firstSlideNum", doc.PresentationPart!.Presentation!.FirstSlideNum.ToString());
                            return result;
                        };

                        ScorePoint sp = new ScorePoint("12.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, slidenum_2, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT.pptx中，第2张幻灯片编号应为“1”，后续编号按顺序显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.3d);
                        sp.setWrongInfoTemplet("当前幻灯片的起始编号未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string x in sp.getWrongInfo()) wrongInfo.Add(x);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    // Reached only when no exception escaped the point blocks, which all catch
                    // their own exceptions. The answer document is closed first because it was
                    // opened inside the user document's block.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            //--------------------------------结果记录--------------------------------
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are always written. With no documents opened, both are 0 because no
            // point ran.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is a fixed value written for every report, whatever the outcome.
            results.Add("Style", "Table");
            return results;
        }
    }
}
