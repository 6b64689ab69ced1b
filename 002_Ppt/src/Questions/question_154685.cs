/*
 * Grades a submitted presentation against an answer presentation and returns the outcome as one
 * JSON object. Check opens the user document, then the answer document, and runs 28 score points
 * in a fixed order. Each point calls a CheckPrs routine, either directly or through a GetFunc
 * delegate that pulls values out of a document with GetPrs and Common. It wraps the result in a
 * ScorePoint and appends that point's result, score and messages to the instance fields. An
 * exception in one point only adds a message, and the next point still runs. At the end both
 * documents are closed and the fields are packed into the returned object.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Ppt;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Diagrams;

#endregion

namespace Ppt.Questions
{
    /// <summary>
    /// All grading state lives in instance fields and is only ever appended to, so each instance
    /// serves one Check call. A second call would add to the same arrays and score, and
    /// results.Add("data", ...) would meet an existing key, which JObject.Add rejects with an
    /// exception.
    /// </summary>
    internal class question_154685
    {
        public string Availability()
        {
            return "available";
        }

        #region

        /// <summary>
        /// Output object, filled only at the end of Check. Keys are added, never overwritten, so it
        /// must start empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that finished without an exception, in run order. Its length
        /// becomes Count in the output.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages from opening both documents. It goes into the output under OpenDocErrors only
        /// when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the student: each ScorePoint's wrong info, plus one "异常" line for every
        /// score point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of each ScorePoint's user score. The totals set below add up to 20.0 (1.3 +
        /// 2.0 + 0.5 × 6 + 0.6 + 1.3 + 0.6 + 0.6 + 0.8 + 1.6 + 0.5 × 4 + 0.6 × 4 + 0.8 + 1.0 + 0.5
        /// × 3 …), so that is the ceiling when all 28 points run.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File name passed along with the user path when opening. Both constants hold the same
        /// name.
        /// </summary>
        const string user_file = @"PPT.pptx";
        const string answer_file = @"PPT.pptx";
        /// <summary>
        /// Both documents stay null until opened. Check closes and nulls each one that opened
        /// before it returns.
        /// </summary>
        PresentationDocument user_doc = null;
        PresentationDocument answer_doc = null;

        #endregion

        /// <summary>
        /// The user document is opened first. Opening the answer document and every score point
        /// happen only when the user document opened, so a file that fails to open yields Score 0
        /// and Count 0, plus whatever opening errors were recorded.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path) //返回结果索引二维字典
        {
            // The user side receives openDocErrors by ref together with a true flag. The answer
            // side instead returns its errors as a sequence, which is copied in below.
            Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true);
            if (user_doc != null)
            {
                //Open answer document
                foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(e);
                // Without the answer document nothing can be compared, so all 28 points are
                // skipped and only the opening errors reach the output. The closing of the answer
                // document at the end of this block is likewise skipped.
                if (answer_doc != null)
                {
                    //评分点1.1
                    try
                    {
                        // Unlike most points here, the theme check passes CheckMode.Has instead of
                        // Equal, with an empty string as its filter. The CheckPrs call is
                        // evaluated as a constructor argument, so it runs before any of the
                        // setters below.
                        ScorePoint sp = new ScorePoint(
                            "1.1",
                            CheckPrs.CheckTheme(
                                ref user_doc, ref answer_doc,
                                "",
                                CheckPrs.CheckMode.Has
                            )
                        );
                        // Every block calls the setters before getResult and getUserScore. Keep
                        // that order when adding a point, so that the result is read only after
                        // description, total, template and marking mode are set.
                        sp.setDescription("应为“PPT.pptx”应用一个色彩合理、美观大方的设计主题"); //设置得分点的说明
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(1.3); //设置得分点的总分值
                        // This template has no {refValue} or {userValue} placeholders, unlike 3.1
                        // and later, so the message is the same for every failing document.
                        sp.setWrongInfoTemplet("当前演示文稿未应用一种主题"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is appended only after the construction and all the setters
                        // succeeded. If anything above throws, this point adds nothing to data,
                        // and totalScore is untouched.
                        data.Add(sp.getResult());
                        // The score is added right after the result, so data and totalScore always
                        // reflect the same set of finished points.
                        totalScore += sp.getUserScore();
                        // Wrong info is copied item by item into the shared array, so messages
                        // from all points end up in one flat list in run order.
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        // Any exception in this block, including one raised inside the CheckPrs
                        // call, becomes one line built from e.Message. The next point still runs,
                        // and this point then counts toward neither Count nor Score.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }


                    // GetFunc is a single variable that is reassigned before each delegate-based
                    // point: 2.1, 4.2, 5.2, 6.2, 6.3, 7.2, 7.3, 7.4 and 9.1. A call receives
                    // whatever delegate the variable holds at that moment. Each new assignment
                    // must therefore come before its CheckOpenXmlElementProperties call, or the
                    // previous point's extractor would be used.
                    GetPrs.GetPropertiesDelegate GetFunc;
                    // The extractor takes a document by ref and returns a flat JObject of named
                    // values. The same delegate is passed together with both documents, so any
                    // normalizing done inside it is written once for both sides.
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        var shapeData = new JObject();

                        // Title placeholders on slides 1–7, 9 and 10, matched by type "title" and
                        // by the name 标题 or Title. There is one key per slide in the form "n_sp".
                        // Slide 8's title is checked separately by 7.1.
                        retData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1, 2, 3, 4, 5, 6, 7, 9, 10 },
                            "",
                            "title",
                            new List<string> { "标题", "Title" },
                            1,
                            new List<string> {
                                "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "9_sp", "10_sp"
                            }
                        );
                        // An empty title and the text "False" are folded into the same empty value
                        // for slides 9 and 10, so these two cases cannot differ from each other.
                        // If the key were absent, the indexer would return null and ToString would
                        // throw, ending in 2.1's catch.
                        if (retData["9_sp"].ToString() == "" || retData["9_sp"].ToString() == "False")
                            retData["9_sp"] = "";
                        // Same folding for slide 10, which like slide 9 is a picture slide under
                        // 7.2 and 7.3.
                        if (retData["10_sp"].ToString() == "" || retData["10_sp"].ToString() == "False")
                            retData["10_sp"] = "";


                        // Body placeholders on slides 1, 2, 3, 6 and 7, matched by type "body" and
                        // by the names 副标题, 文本 or 内容. Keys take the form "n_sp_txBody".
                        shapeData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1, 2, 3, 6, 7 },
                            "",
                            "body",
                            new List<string> { "副标题", "文本", "内容" },
                            1,
                            new List<string> {
                                "1_sp_txBody", "2_sp_txBody", "3_sp_txBody", "6_sp_txBody", "7_sp_txBody"
                            }
                        );
                        // If slide 3's body contains the expected sentence anywhere, the value is
                        // cut down to exactly that sentence, so extra text around it no longer
                        // matters. The null check covers a missing key. Text that lacks the
                        // sentence is kept unchanged.
                        if (shapeData["3_sp_txBody"] != null && shapeData["3_sp_txBody"].ToString().Contains("天河二号运算1小时，相当于13亿人同时用计算器计算一千年"))
                            shapeData["3_sp_txBody"] = "天河二号运算1小时，相当于13亿人同时用计算器计算一千年";
                        // Same reduction for the expected sentence on slide 7's body. Slides 1, 2
                        // and 6 keep their full text.
                        if (shapeData["7_sp_txBody"] != null && shapeData["7_sp_txBody"].ToString().Contains("“天河二号”由280人历时两年多研制完成"))
                            shapeData["7_sp_txBody"] = "“天河二号”由280人历时两年多研制完成";
                        // Body values are trimmed as they are merged. JObject.Add throws on an
                        // existing key; the "_txBody" suffix keeps these keys apart from the
                        // "n_sp" title keys.
                        foreach (var item in shapeData)
                            retData.Add(item.Key, item.Value.ToString().Trim());


                        // Table on slide 5, searched inside the region from (0, 0) to (12192000,
                        // 6858000) EMU. At the 9525 EMU per px used in this file's comments, that
                        // is 1280 × 720 px. The table contributes 13 cell keys.
                        shapeData = GetPrs.GetTablePropertiesInSlide(
                            ref doc,
                            5,
                            "",
                            0,
                            0,
                            12192000,
                            6858000,
                            1,
                            new List<string> {
                                "1_1tc", "2_2tc", "3_1tc", "4_2tc", "5_1tc", "6_2tc", "7_1tc", "8_2tc", "9_1tc", "10_2tc", "11_1tc", "12_2tc", "13_1tc"
                            }
                        );
                        // Table values are trimmed and merged the same way. Their "tc" suffixes do
                        // not collide with the title or body keys.
                        foreach (var item in shapeData)
                            retData.Add(item.Key, item.Value.ToString().Trim());

                        // The returned object mixes title, body and table keys for one document.
                        // For slide 5, 2.1 covers the title and the table but no body placeholder.
                        return retData;
                    };
                    //评分点2.1
                    try
                    {
                        // The compare routine receives the delegate, null as its fourth argument,
                        // and Equal mode. The delegate is evaluated inside this try, so a failure
                        // while extracting also lands in 2.1's catch.
                        ScorePoint sp = new ScorePoint(
                            "2.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，应存在10张幻灯片，且每张幻灯片的内容对应“PPT素材.docx”文档中的内容");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(2.0); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前演示文稿未插入10张幻灯片，或者幻灯片中的内容不是来自“PPT素材.docx”文档中的内容"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }



                    //评分点3.1
                    try
                    {
                        // Layout of slide 1 only. Page numbers count from 1, as the inline
                        // comments in 3.2 say, and false is passed as the flag.
                        ScorePoint sp = new ScorePoint(
                            "3.1",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc, ref answer_doc,
                                new List<int>{ 1 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的版式应为标题幻灯片");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        // The template carries {refValue} and {userValue}, so the message can show
                        // the expected layout next to the user's.
                        sp.setWrongInfoTemplet("当前第1张幻灯片的版式未设置为“{refValue}”，当前版式为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    //评分点3.2
                    try
                    {
                        // The slide 1 title is matched by type "ctrTitle". Slides 3–8 use "title"
                        // instead. The single key "1_sp" comes back for comparison.
                        ScorePoint sp = new ScorePoint(
                            "3.2",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc, ref answer_doc,
                                new List<int> { 1 },//目标页码 从1开始计
                                "",//占位符类型
                                "ctrTitle",//占位符属性  subTitle etc.
                                new List<string> { "标题", "Title" },//占位符名称
                                1,//占位符id
                                new List<string>
                                {
                                    "1_sp"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的标题应为“天河二号超级计算机”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第1张幻灯片的标题未设置为“{refValue}”，当前标题为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    //评分点3.3
                    try
                    {
                        // Same lookup for the slide 1 subtitle, by type "subTitle" and the name
                        // 副标题. The key "1_sp" is reused safely because each ScorePoint gets its
                        // own result object.
                        ScorePoint sp = new ScorePoint(
                            "3.3",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc, ref answer_doc,
                                new List<int> { 1 },//目标页码 从1开始计
                                "",//占位符类型
                                "subTitle",//占位符属性  subTitle etc.
                                new List<string> { "副标题" },//占位符名称
                                1,//占位符id
                                new List<string>
                                {
                                    "1_sp"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的副标题应为“——2014年再登世界超算榜首”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置为“{refValue}”，当前副标题为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }



                    //评分点4.1
                    try
                    {
                        // Layout of slide 2 only, with the same arguments as 3.1 apart from the
                        // page.
                        ScorePoint sp = new ScorePoint(
                            "4.1",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc, ref answer_doc,
                                new List<int> { 2 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的版式应为“两栏内容”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第2张幻灯片的版式未设置为“{refValue}”，当前版式为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    //评分点4.2
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        // The 4.2 extractor finds the text shape on slide 2 that is matched by the
                        // fixed text in the third argument and by the names 内容 or 文本. It reads the
                        // shape ("2_sp") and its placeholder idx ("2_sp_nvSpPr_nvPr_idx").
                        var retData = new JObject();
                        retData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 2 },
                            "由国防科大",
                            "",
                            new List<string> { "内容", "文本" },
                            1,
                            new List<string>
                            {
                                    "2_sp","2_sp_nvSpPr_nvPr_idx"
                            }
                        );
                        var picturePropertyData = new JObject();
                        // Picture search on slide 2 between left 3657600 and right 12192000 EMU
                        // (384 to 1280 px at 9525 EMU per px), over the full height of 6858000.
                        // The region is the same one that 4.3 uses.
                        picturePropertyData = GetPrs.GetPicturePropertiesInSlide(
                            ref doc,
                            2,//目标页码 从1开始计
                            3657600,//左 单位：EMU（1px = 9525EMU）
                            0,
                            12192000,//右 单位EMU  和左页面边缘的距离
                            6858000,
                            new List<string> { "image_hash","pic_nvPicPr_nvPr_idx" }
                        );
                        // HasValues is false when no picture lies in the region. In that case
                        // image_hash is never added, and the text idx keeps its raw number. When a
                        // picture is found, its hash is replaced by true, so any picture there
                        // counts; matching the actual image is left to 4.3.
                        if (picturePropertyData.HasValues)
                        {
                            //图片满足条件，s1==true;
                            retData.Add("image_hash", true);

                            //id值比较， s2==true;
                            if (retData["2_sp_nvSpPr_nvPr_idx"] != null && picturePropertyData["pic_nvPicPr_nvPr_idx"] != null)
                            {
                                // int.Parse throws FormatException on text that is not an integer.
                                // That would fail 4.2 through its catch.
                                int sp_nvid = int.Parse(retData["2_sp_nvSpPr_nvPr_idx"].ToString());
                                int pic_nvid = int.Parse(picturePropertyData["pic_nvPicPr_nvPr_idx"].ToString());
                                // Example: a text placeholder with idx 1 and a picture with idx 2
                                // give 1 < 2, so the idx key becomes true. If the picture's idx is
                                // 1 or lower, the key keeps the raw number. The picture is then
                                // not after the text in idx order.
                                if (sp_nvid < pic_nvid)//图片的id >  不管图片满足不满足条件，  只要图片的顺序在正确的文本框之后，s2==true;
                                {
                                    retData["2_sp_nvSpPr_nvPr_idx"] = true;
                                }
                            }
                        }
                        // The result holds at most three keys: 2_sp, the idx (a number or true),
                        // and image_hash when a picture was found.
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "4.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片中左边一栏为文字，右边一栏为图片");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第2张幻灯片左侧栏中的内容不是文字，或者右侧栏中的内容不是图片"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    //评分点4.3
                    try
                    {
                        // Picture check on slide 2 using the same region as 4.2. Only the key
                        // image_hash is compared, in CheckImage mode, so here the hash is kept
                        // rather than replaced by true as in 4.2.
                        ScorePoint sp = new ScorePoint(
                            "4.3",
                            CheckPrs.CheckPicturePropertiesInSlide(
                                ref user_doc, ref answer_doc,
                                2,//目标页码 从1开始计
                                3657600,//左 单位：EMU（1px = 9525EMU）
                                0,
                                12192000,//右 单位EMU  和左页面边缘的距离
                                6858000,//下
                                new List<string>
                                {
                                    "image_hash"
                                },
                                CheckPrs.CheckMode.CheckImage
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的右边栏中应插入图片Image1.jpg");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.5); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第2张幻灯片的右侧栏中未插入图片“Image1.jpg”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }



                    //评分点5.1
                    try
                    {
                        // Layouts of slides 3–7 are checked in one point. The template uses {key},
                        // so a failing message can name the slide.
                        ScorePoint sp = new ScorePoint(
                            "5.1",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc, ref answer_doc,
                                new List<int> { 3, 4, 5, 6, 7 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第3-7张幻灯片的版式均应设置为“标题和内容”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的版式未设置为“{refValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //评分点5.2
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        var shapeData = new JObject();

                        // Title placeholders on slides 3–7, matched by type "title" and by the
                        // names 标题 or Title.
                        shapeData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 3, 4, 5, 6, 7 },
                            "",
                            "title",
                            new List<string> { "标题", "Title" },
                            1,
                            new List<string> {
                                "3_sp", "4_sp", "5_sp", "6_sp", "7_sp"
                            }
                        );
                        // Removing "_sp" turns "3_sp" into "3", so {key} in the 5.2 template reads
                        // as a slide number, for example 第3张幻灯片. Unlike the 2.1 extractor, these
                        // values are not trimmed.
                        foreach (var item in shapeData)
                            retData.Add(item.Key.Replace("_sp", ""), item.Value);
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "5.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，第3-7张幻灯片的标题文字应为“PPT素材.docx”文档中标记为黄色底纹的文字");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的标题未设置为“{refValue}”，当前标题为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }



                    //评分点6.1
                    try
                    {
                        // SmartArt on slide 4 within the full slide area of 0, 0, 12192000,
                        // 6858000 EMU. The value 1 selects which matching SmartArt graphic to
                        // compare, as the inline comment says.
                        ScorePoint sp = new ScorePoint(
                            "6.1",
                            CheckPrs.CheckSmartArtLayoutPart(
                                ref user_doc, ref answer_doc,
                                4, //幻灯片页码（从1计起）
                                0, 0, 12192000, 6858000, //左、上、右、下（SmartArt图形位置、大小应大体相同）
                                1, //匹配的SmartArt图形布局（从用户文档取数据）
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第4张幻灯片的内容应转换为“垂直块列表”SmartArt图形");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(1.30); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的内容未转换为“垂直块列表”SmartArt图形"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    //评分点6.2
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        // The slide part of slide 4 is kept so that the relationship id found
                        // below can be resolved against it.
                        var slidepart = Common.GetSlidePart(ref doc, 4);
                        // Follows the SmartArt data part to its extension list, then to the first
                        // DataModelExtension and its first DataModelExtensionBlock, and reads
                        // RelId. The region here runs down to 9144000 EMU (960 px at 9525 per px).
                        // Each ?. stops at the first missing link and leaves targetRID null.
                        string targetRID = Common.GetSmartArtDataPart(
                            ref doc,
                            4, //幻灯片页码（从1计起）
                            0, 0, 12192000, 9144000, //左、上、右、下（SmartArt图形位置、大小应大体相同）
                            1 //匹配的SmartArt图形布局
                        )?.DataModelRoot?.DataModelExtensionList?.Elements<DocumentFormat.OpenXml.Drawing.DataModelExtension>()?.FirstOrDefault()?.Elements<DocumentFormat.OpenXml.Office.Drawing.DataModelExtensionBlock>()?.FirstOrDefault()?.RelId
                        ?.ToString();
                        // With no id the loop is skipped and an empty object is returned.
                        // GetPartById throws for an id the slide part does not hold, and the cast
                        // throws for a part of another type. Either failure ends in 6.2's catch.
                        if (targetRID != null)
                            foreach (var p in ((DiagramPersistLayoutPart)slidepart.GetPartById(targetRID)).Drawing.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>())
                            {
                                // A paragraph with no level attribute is treated as first level.
                                // Only an explicit level other than "0" is skipped.
                                if (p.ParagraphProperties?.Level?.ToString() != null)
                                {
                                    if (p.ParagraphProperties?.Level?.ToString() != "0")
                                        continue;
                                }
                                // Each kept paragraph's text becomes a key with the value true.
                                // Repeated texts collapse into one key and order is not kept, so
                                // what gets compared is the set of first-level texts.
                                retData[p.InnerText] = true;
                            }
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "6.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，SmartArt图形的第一级文本为“PPT素材.docx”文档中标记为红色的文字");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt的一级文本未设置正确"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    //评分点6.3
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        // The 6.3 extractor repeats the 6.2 lookup, including the 9144000 EMU
                        // bottom bound, but keeps different paragraphs.
                        var slidepart = Common.GetSlidePart(ref doc, 4);
                        string targetRID = Common.GetSmartArtDataPart(
                            ref doc,
                            4, //幻灯片页码（从1计起）
                            0, 0, 12192000, 9144000, //左、上、右、下（SmartArt图形位置、大小应大体相同）
                            1 //匹配的SmartArt图形布局
                        )?.DataModelRoot?.DataModelExtensionList?.Elements<DocumentFormat.OpenXml.Drawing.DataModelExtension>()?.FirstOrDefault()?.Elements<DocumentFormat.OpenXml.Office.Drawing.DataModelExtensionBlock>()?.FirstOrDefault()?.RelId
                        ?.ToString();
                        if (targetRID != null)
                            foreach (var p in ((DiagramPersistLayoutPart)slidepart.GetPartById(targetRID)).Drawing.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>())
                                if (p.ParagraphProperties?.Level?.ToString() == "1")
                                    retData[p.InnerText] = true;
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "6.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，SmartArt图形的第二级文本为“PPT素材.docx”文档中标记为蓝色的文字");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt的二级文本未设置正确"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    //评分点6.4
                    try
                    {
                        // Animation on the slide 4 SmartArt in Has mode. The property-name list is
                        // null, which per the inline comment disables exact checking of animation
                        // properties. The list {1} is passed as the property values.
                        ScorePoint sp = new ScorePoint(
                            "6.4",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc,
                                4, "",
                                new List<string> { "" },
                                1, //匹配的SmartArt图形属性（从用户文档取）
                                1, //SmartArt中的占位符的个数（从用户文档取）
                                //动画属性名：描述动画特征，注意参数顺序和属性名一一对应；
                                //若不需要精确检查动画属性或不希望检查器检查动画属性，只需给此参数赋值为null
                                new List<int>
                                {
                                        1
                                },
                                null,
                                CheckPrs.CheckMode.Has
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，SmartArt图形应设置一个动画效果");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.8); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt未设置一种动画效果"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    //评分点6.5
                    try
                    {
                        // Same SmartArt lookup as 6.4, but in Equal mode with the properties
                        // par_cnt and 1_cTn_nodeType, paired in order with the values list.
                        ScorePoint sp = new ScorePoint(
                            "6.5",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc,
                                4, "",
                                new List<string> { "" },
                                1, //匹配的SmartArt图形属性（从用户文档取）
                                1, //SmartArt中的占位符的个数（从用户文档取）
                                //动画属性名：描述动画特征，注意参数顺序和属性名一一对应；
                                //若不需要精确检查动画属性或不希望检查器检查动画属性，只需给此参数赋值为null
                                new List<int>
                                {
                                        1
                                },
                                new List<string>
                                {
                                        "par_cnt","1_cTn_nodeType"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，SmartArt图形的动画开始时间应设置为“上一动画之后”，动画效果应设置为“逐个”播放");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(1.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt图形的动画开始时间未设置为“上一动画之后”，或者动画效果未设置逐个播放"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }




                    //评分点7.1
                    try
                    {
                        // Slide 8 title, matched by type "title" and the names 标题 or Title, with
                        // the single key "8_sp". The 2.1 extractor does not cover this slide.
                        ScorePoint sp = new ScorePoint(
                            "7.1",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc, ref answer_doc,
                                new List<int> { 8 },//目标页码 从1开始计
                                "",//占位符类型
                                "title",//占位符属性  subTitle etc.
                                new List<string> { "标题", "Title" },//占位符名称
                                1,//占位符id
                                new List<string>
                                {
                                    "8_sp"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第8张幻灯片的标题应为“六、图片欣赏”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第8张幻灯片的标题未设置为“{refValue}”，当前标题为“{userValue}”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    //评分点7.2
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        // Slide 9 comes from Common.GetSlide. A null slide, or a slide without
                        // CommonSlideData or ShapeTree, makes the next line throw, which ends in
                        // 7.2's catch.
                        DocumentFormat.OpenXml.Presentation.Slide targetslide = Common.GetSlide(ref doc, 9);
                        // Elements lists only the direct Picture children of the shape tree.
                        // Pictures nested inside a group shape are therefore not seen.
                        IEnumerable<DocumentFormat.OpenXml.Presentation.Picture> Pictures = targetslide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                        if (Pictures != null)
                        {
                            foreach (DocumentFormat.OpenXml.Presentation.Picture pic in Pictures)
                            {
                                // Each picture's description text, taken from its non-visual
                                // drawing properties, becomes a key with the value true. Pictures
                                // without a description are ignored, and equal descriptions
                                // collapse into one key.
                                if (pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description != null)
                                    retData[pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString()] = true;
                            }
                        }
                        // The result is the set of picture descriptions on slide 9. The 7.3
                        // extractor builds the same set for slide 10.
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "7.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，第9张幻灯片应包含4张图片（Image2.jpg-Image5.jpg）");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前幻灯片未包含相册图片“Image2.jpg-Image5.jpg”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    //评分点7.3
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        // Same collection for slide 10, with the same rules for nested pictures,
                        // missing descriptions and duplicates.
                        DocumentFormat.OpenXml.Presentation.Slide targetslide = Common.GetSlide(ref doc, 10);
                        IEnumerable<DocumentFormat.OpenXml.Presentation.Picture> Pictures = targetslide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                        if (Pictures != null)
                        {
                            foreach (DocumentFormat.OpenXml.Presentation.Picture pic in Pictures)
                            {
                                if (pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description != null)
                                    retData[pic.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString()] = true;
                            }
                        }
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "7.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，第10张幻灯片应包含4张图片（Image6.jpg-Image9.jpg）");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前幻灯片未包含相册图片“Image6.jpg-Image9.jpg”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    //评分点7.4
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        var pictureData = new JObject();
                        // Eight rectangles of four values each, in the order left, top, right,
                        // bottom. The first four are for slide 9 and the last four for slide 10.
                        // Rectangle i starts at index i × 4.
                        List<int> totalPictureArrange = new List<int>()
                            {
                                0, 0, 8534400, 5143500,
                                3657600, 0, 12192000, 5143500,
                                0, 2743200, 8534000, 6858000,
                                3657600, 2743200, 12192000, 6858000,
                                0, 0, 8534000, 5143500,
                                3657600, 0, 12192000, 5143500,
                                0, 2743200, 8534000, 6858000,
                                3657600, 2743200, 12192000, 6858000,
                            };
                        // Example i = 1: indices 4..7 give 3657600, 0, 12192000, 5143500. At 9525
                        // EMU per px that is 384 to 1280 px across and 0 to 540 px down.
                        for (int i = 0; i < 4; ++i)
                        {
                            //第9张幻灯片四张图片
                            pictureData = GetPrs.GetPicturePropertiesInSlide(
                                ref doc,
                                9,//目标页码 从1开始计
                                totalPictureArrange[i * 4],//左 单位：EMU（1px = 9525EMU）
                                totalPictureArrange[i * 4 + 1],//上
                                totalPictureArrange[i * 4 + 2],//右 单位EMU  和左页面边缘的距离
                                totalPictureArrange[i * 4 + 3],//下
                                new List<string> {
                                    "pic_spPr_effectLst_outerShdw_blurRad","pic_spPr_effectLst_outerShdw_algn","pic_spPr_effectLst_outerShdw_srgbClr_val","pic_spPr_effectLst_outerShdw_srgbClr_alpha_val"
                                }
                            );
                            // Each picture slot's property object is nested under its own key
                            // "0".."3", so the four shadow properties are compared per slot rather
                            // than merged.
                            retData.Add(i.ToString(), pictureData);
                        }
                        // i runs from 4 to 7, reading indices 16..31. Example i = 7: 3657600,
                        // 2743200, 12192000, 6858000, that is 384 to 1280 px across and 288 to 720
                        // px down.
                        for (int i = 4; i < 8; ++i)
                        {
                            //第10张幻灯片四张图片
                            pictureData = GetPrs.GetPicturePropertiesInSlide(
                                ref doc,
                                10,//目标页码 从1开始计
                                totalPictureArrange[i * 4],//左 单位：EMU（1px = 9525EMU）
                                totalPictureArrange[i * 4 + 1],//上
                                totalPictureArrange[i * 4 + 2],//右 单位EMU  和左页面边缘的距离
                                totalPictureArrange[i * 4 + 3],//下
                                new List<string> {
                                    "pic_spPr_effectLst_outerShdw_blurRad","pic_spPr_effectLst_outerShdw_algn","pic_spPr_effectLst_outerShdw_srgbClr_val","pic_spPr_effectLst_outerShdw_srgbClr_alpha_val"
                                }
                            );
                            // Keys "4".."7" continue after slide 9's keys, so JObject.Add meets no
                            // duplicate.
                            retData.Add(i.ToString(), pictureData);
                        }
                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "7.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，第9、10张幻灯片中的图片的相框形状应设置为“居中矩形阴影”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第9、10张幻灯片中的图片的相框形状未设置为“居中矩形阴影”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }


                    //评分点8.1
                    try
                    {
                        // Section check with the list {1} and null as the second argument. Across
                        // 8.1–8.4 the single value runs from 1 to 4, following the section
                        // ordinals named in the descriptions.
                        ScorePoint sp = new ScorePoint(
                            "8.1",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc, ref answer_doc,
                                new List<int>
                                {
                                    1
                                },
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片应为第一节，节名为“标题”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第1张幻灯片未设置为第一节，或者分节名称不是“标题”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    //评分点8.2
                    try
                    {
                        // Same check for the value 2, the section that the description assigns to
                        // slides 2 and 3.
                        ScorePoint sp = new ScorePoint(
                            "8.2",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc, ref answer_doc,
                                new List<int>
                                {
                                        2
                                },
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第2、3张幻灯片应为第二节，节名为“概况”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第2、3张幻灯片未设置为第二节，或者节名不是“概况”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    //评分点8.3
                    try
                    {
                        // Same check for the value 3, the section that the description assigns to
                        // slides 4–7.
                        ScorePoint sp = new ScorePoint(
                            "8.3",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc, ref answer_doc,
                                new List<int>
                                {
                                        3
                                    },
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第4-7张幻灯片应为第三节，节名为“特点、参数等”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第4-7张幻灯片未设置为第三节，或者节名不是“特点、参数等”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    //评分点8.4
                    try
                    {
                        // Same check for the value 4, the section that the description assigns to
                        // slides 8–10.
                        ScorePoint sp = new ScorePoint(
                            "8.4",
                            CheckPrs.CheckSectionSetting(
                                ref user_doc, ref answer_doc,
                                new List<int>
                                {
                                        4
                                    },
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，第8-10张幻灯片应为第四节，节名为“图片欣赏”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.60); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前第8-10张幻灯片未设置为第四节，或者节名不是“图片欣赏”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    //评分点8.5
                    try
                    {
                        // Transition check over the slide range 1 to 10, in Equal mode.
                        ScorePoint sp = new ScorePoint(
                            "8.5",
                            CheckPrs.CheckTransition(
                                ref user_doc, ref answer_doc,
                                1, 10,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，每一节应设置不同的切换方式，每节内的幻灯片均为同一种切换方式");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.80); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前各个节未设置不同的切换方式，或者同一节内的幻灯片未设置为同一种切换方式"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }


                    //评分点9.1
                    GetFunc = delegate (ref PresentationDocument doc)
                    {
                        var retData = new JObject();
                        var pageData = new JObject();
                        // Placeholders of type "sldNum" on slides 1–7. The name list is null, so
                        // matching depends on the type alone.
                        pageData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1, 2, 3, 4, 5, 6, 7 },
                            "",
                            "sldNum",
                            null,
                            1,
                            new List<string>
                                {
                                "1_sp","2_sp","3_sp","4_sp","5_sp","6_sp","7_sp"
                            }
                        );
                        // Replace changes every "sp" in the key: "1_sp" becomes "1_sldNum". The
                        // keys contain "sp" only once.
                        foreach (var item in pageData)
                            retData.Add(item.Key.Replace("sp", "sldNum"), item.Value);

                        // Footer placeholders of type "ftr" on the same slides 1–7.
                        pageData = GetPrs.GetShapeProperties(
                            ref doc,
                            new List<int> { 1, 2, 3, 4, 5, 6, 7 },
                            "",
                            "ftr",
                            null,
                            1,
                            new List<string>
                                {
                                "1_sp","2_sp","3_sp","4_sp","5_sp","6_sp","7_sp"
                            }
                        );
                        // "1_sp" becomes "1_ftr". The two suffixes keep these keys apart from the
                        // slide-number keys, so Add does not throw.
                        foreach (var item in pageData)
                            retData.Add(item.Key.Replace("sp", "ftr"), item.Value);

                        return retData;
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint(
                            "9.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFunc, null, CheckPrs.CheckMode.Equal)
                        );
                        sp.setDescription("“PPT.pptx”中，除标题幻灯片外，其他幻灯片均应包含页脚和幻灯片编号");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(1.00); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前幻灯片编号或幻灯片页脚未设置正确"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    //评分点9.2
                    try
                    {
                        // East Asian typeface of body placeholders on slides 2, 3, 6 and 7,
                        // matched by the names 内容, 文本 or Content. There is one key per slide in
                        // the form "n_ea_typeface".
                        ScorePoint sp = new ScorePoint(
                            "9.2",
                            CheckPrs.CheckFont(
                                ref user_doc, ref answer_doc,
                                new List<int>
                                {
                                    2, 3, 6, 7
                                },
                                "",
                                "body",
                                new List<string>
                                {
                                    "内容","文本","Content"
                                },
                                1,
                                new List<string>
                                {
                                    "2_ea_typeface","3_ea_typeface","6_ea_typeface","7_ea_typeface"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，所有幻灯片中除了标题和副标题，其他文字字体均应设置为“微软雅黑”");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前所有幻灯片中除了标题和副标题的其他文字的字体未设置为“微软雅黑”"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }



                    //评分点10.1
                    try
                    {
                        // Loop-play check takes no slide range and only compares the two documents
                        // in Equal mode.
                        ScorePoint sp = new ScorePoint(
                            "10.1",
                            CheckPrs.CheckLoopPlay(
                                ref user_doc, ref answer_doc,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，幻灯片的放映方式应设置为循环放映");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前幻灯片的放映方式未设置为循环放映"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }
                    //评分点10.2
                    try
                    {
                        // Auto-advance check over slides 1 to 10, with 0d as the third value and
                        // Equal mode.
                        ScorePoint sp = new ScorePoint(
                            "10.2",
                            CheckPrs.CheckAutoSwitchTime(
                                ref user_doc, ref answer_doc,
                                1, 10,
                                0d,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        sp.setDescription("“PPT.pptx”中，幻灯片的自动换片时间应设置为10秒");
                        sp.setSolution(""); //未作要求，留空
                        sp.setTotalScore(0.50); //设置得分点的总分值
                        sp.setWrongInfoTemplet("当前幻灯片的自动换片时间未设置为10秒"); //设置错误时的提示模板
                        //设置得分方式为 按值赋分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
                    }


                    // The answer document is closed only on the path where it opened. It is then
                    // nulled so the field does not keep a closed document.
                    answer_doc.Close(); answer_doc = null;
                }
            }

            //打分
            if (data.HasValues)
                results.Add("data", data);

            // OpenDocErrors and WrongInfo, like data above, are added only when non-empty. Callers
            // must treat all three keys as optional.
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);

            // The user document is closed whether or not the answer document opened, so both
            // failure paths release it.
            if (user_doc != null)
            {
                user_doc.Close();
                user_doc = null;
            }

            // Score, Count and Style are always present. Count is data.Count, the number of points
            // that finished without an exception: 28 when all complete, fewer when some threw, and
            // 0 when a document failed to open.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
