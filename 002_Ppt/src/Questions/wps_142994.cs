/*
 * Grades one presentation exercise by comparing a submitted presentation with an answer
 * presentation across 27 fixed score points, and returns the outcome as a JSON object. Check opens
 * both files through Common.OpenDoc and then runs each point in its own try block. In each point a
 * CheckPrs routine compares the two documents, sometimes through a GetPropertiesDelegate built
 * just before it that pulls chosen properties from either document. A ScorePoint then wraps that
 * comparison with its weight, description and wrong-info template. Each point's result, earned
 * score and messages go into the instance fields data, totalScore and wrongInfo. The documents are
 * closed after the last point, and those fields are then assembled into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run in instance fields that start empty only at construction,
    /// so every Check call on the same instance adds to the same arrays and score.
    /// </summary>
    class wps_142994
    {
        /// <summary>
        /// The object Check returns. Keys are added only after every point has run, in the order
        /// data, OpenDocErrors, WrongInfo, Score, Count, Style, and the first three appear only
        /// when their arrays are non-empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each score point that got as far as data.Add, in the order the points
        /// run. Its length becomes the Count key of the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the error strings yielded by Common.OpenDoc for either file. They are reported
        /// under OpenDocErrors when there are any.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every point's getWrongInfo, plus one text for each point
        /// whose try block threw, tagged with that point's number.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The setTotalScore weights
        /// below add up to 20: one point at 0.3, twenty-one at 0.7 and five at 1.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Both constants hold the same file name. Each is passed to Common.OpenDoc together with
        /// the caller's path for the submitted file and the answer file respectively.
        /// </summary>
        private const string user_file = "小企业会计准则培训.pptx";
        private const string answer_file = "小企业会计准则培训.pptx";
        /// <summary>
        /// Set through the ref argument of Common.OpenDoc and then passed by ref into every
        /// CheckPrs call. The code below treats a null value after that call as a failed open.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc;
        DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string and does not look at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass in a fixed order: open the submission, open the answer, run
        /// the points 1.1 to 6.6, close both documents, then build the result. Each point sits in
        /// its own try/catch, so a throw in one check records a message and the next point still
        /// runs. Both documents must stay open until point 6.6, because every point reads them.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
                //打开文件
                foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                {
                    openDocErrors.Add(error);
                }
                // Grading needs the submission. If it did not open, no point runs and the answer
                // file is never opened. The result then carries only Score 0, Count 0, Style and
                // any open errors.
                if (user_doc != null)
                {
                    // The answer file is opened only after the submission opened, and its errors
                    // join the same openDocErrors array.
                    foreach (string item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    {
                        openDocErrors.Add(item);
                    }
                    // Every score point compares against answer_doc, so all of them sit inside
                    // this guard. A missing answer file therefore also leaves data empty and the
                    // score at 0.
                    if (answer_doc != null)
                    {
                        // Extractor for point 1.1. It returns {doc: true} for a non-null document
                        // and {doc: false} otherwise. Both documents are non-null at this point,
                        // so the comparison for 1.1 sees true on both sides whenever the two files
                        // opened.
                        var getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    if(doc != null)
                                    {
                                        workspace.Add("doc",true);
                                    }
                                    else
                                    {
                                        workspace.Add("doc",false);
                                    }
                                    return workspace;
                                }
                            );
                        //评分点1.1
                        try
                        {
                            // Every point follows the same order. A CheckPrs routine builds the
                            // comparison, a ScorePoint wraps it, its texts, weight and marking
                            // mode are set, and then getResult, getUserScore and getWrongInfo are
                            // read into the shared fields.
                            var sp = new ScorePoint("1.1",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("应将“小企业会计准则培训素材.pptx”文件另存为“小企业会计准则培训.pptx”");
                            sp.setSolution("");
                            // 0.3 is the only weight below 0.7 in this file.
                            sp.setTotalScore(0.3);
                            sp.setWrongInfoTemplet("当前未存在“小企业会计准则培训.pptx”");
                            // Every point in this file uses this same marking mode.
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // The result is appended before the score is added. If a later call in
                            // this block throws, data keeps the entry, but no score or messages
                            // are added for the point.
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            // A throw anywhere in the try block lands here. Only the message,
                            // tagged with the point number, goes to wrongInfo, and the point adds
                            // nothing further to data or totalScore.
                            wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                            }

                        //评分点2.1
                        try
                        {
                            // Compares the layout of slide 1 in the two documents. The slide
                            // numbers are passed as a list, here holding only one. The template
                            // shows the submitted layout through its {userValue} placeholder.
                            var sp = new ScorePoint("2.1",CheckPrs.CheckSlideLayout(ref user_doc,ref answer_doc, new List<int>{1}, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第1张幻灯片版式应修改为“标题幻灯片”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                            }

                        //评分点2.2
                        try
                        {
                            // Looks for a picture on slide 1 within the coordinates 4572000,
                            // 3429000, 12552000 and 7218000, given in the same order as the tlx,
                            // tly, brx and bry named arguments used later. Only image_hash is
                            // compared, in CheckImage mode, while point 3.5 compares the same key
                            // in Equal mode. 3429000 is half of 6858000. 12552000 and 7218000 are
                            // 12192000 and 6858000 plus 360000.
                            var sp = new ScorePoint("2.2",CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc, 1, 4572000, 3429000, 12552000, 7218000, new List<string>{"image_hash"}, CheckPrs.CheckMode.CheckImage));
                            sp.setDescription("小企业会计准则培训.pptx中，第1张幻灯片右下角应存在“图片1.png”图片");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前第1张幻灯片的右下角未存在图片“图片1.png”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                            }

                        // Extractor for point 2.3. It collects an animation preset id for the
                        // title, the subtitle and the picture on slide 1. Each element is looked
                        // up twice, first with an InFormatR getter and then with an R getter. A
                        // value found by the second lookup replaces the first, so the R reading
                        // wins when both find one.
                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    //图片动画ID
                                    string pic_path = "";
                                    //标题动画ID
                                    string title_id = "";
                                    //副标题动画
                                    string subtitle_id = "";
                                    // The title is matched by the type ctrTitle or by either name
                                    // in the list, taking the first match, sequence node 1 and
                                    // parallel node 1. The getter returns a flat JObject, and the
                                    // JObject indexer gives null for a missing key, which the
                                    // checks below rely on.
                                    JObject animations = GetPrs.GetShapeAnimationsInFormatR(ref doc, slideOrder:1, text:"", elementType:"ctrTitle", elementNames:new List<string>{"标题","Title"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{1});
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        // An id stays the empty string when no lookup finds one.
                                        // The final test uses Length > 0 to tell a found id from a
                                        // missing one.
                                        title_id = animations["1_cTn_presetID"].ToString();
                                    }
                                    // withBackgroundAnimations:true is passed only to the "R" variants here.
                                    // The "InFormatR" calls leave it at its default.
                                    animations = GetPrs.GetShapeAnimationsR(ref doc, slideOrder:1, text:"", elementType:"ctrTitle", elementNames:new List<string>{"标题","Title"}, elementOrder:1, sequenceTimeNodeOrder:1, animationOrders:new List<int>{1},withBackgroundAnimations:true);
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        title_id = animations["1_cTn_presetID"].ToString();
                                    }
                                    //副标题动画
                                    animations = GetPrs.GetShapeAnimationsInFormatR(ref doc, slideOrder:1, text:"", elementType:"subTitle", elementNames:new List<string>{"副标题","文本"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{1});
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        subtitle_id = animations["1_cTn_presetID"].ToString();
                                    }
                                    // Same pair of lookups for the subtitle, matched by the type
                                    // subTitle or either name in its list. Here too the R reading
                                    // replaces an InFormatR reading.
                                    animations = GetPrs.GetShapeAnimationsR(ref doc, slideOrder:1, text:"", elementType:"subTitle", elementNames:new List<string>{"副标题","文本"}, elementOrder:1, sequenceTimeNodeOrder:1, animationOrders:new List<int>{1},withBackgroundAnimations:true);
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        subtitle_id = animations["1_cTn_presetID"].ToString();
                                    }
                                    //图片动画
                                    animations = GetPrs.GetPictureAnimationsInFormatR(ref doc, 1,-360000,-360000,12552000,7218000, 1, 1, new List<int>{1});
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        pic_path = animations["1_cTn_presetID"].ToString();
                                    }
                                    animations = GetPrs.GetPictureAnimationsR(ref doc, 1,-360000,-360000,12552000,7218000, 1, 1, new List<int>{1});
                                    if(animations["1_cTn_presetID"] != null)
                                    {
                                        pic_path = animations["1_cTn_presetID"].ToString();
                                    }
                                    // All three ids must be present and pairwise different. For
                                    // example, title 10, subtitle 10 and picture 2 fail on
                                    // title_id != subtitle_id, so no key is added. Title 10,
                                    // subtitle 2 and picture 22 add timing.
                                    if(title_id.Length > 0 && subtitle_id.Length > 0 && pic_path.Length > 0 && title_id != subtitle_id && subtitle_id != pic_path && title_id != pic_path)
                                    {
                                        // timing is the only key this extractor can add. When the
                                        // condition fails, the workspace stays empty.
                                        workspace.Add("timing",true);
                                    }
                                    return workspace;
                            });

                        //评分点2.3
                        try
                        {
                            // Uses the extractor assigned just above. getPrs is reassigned before
                            // several later points, so each CheckOpenXmlElementProperties call
                            // depends on the most recent assignment before it. Moving a point past
                            // the next assignment changes what it compares.
                            var sp = new ScorePoint("2.3",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，应为第1张幻灯片的图片，标题，副标题添加不同的动画");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前幻灯片中的图片、标题、副标题未设置不同的动画");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                            }

                        // Extractor for point 2.4. Keys 0, 1 and 2 are set for the picture, the
                        // title and the subtitle, each when its animation lookup at the expected
                        // position returns more than one property. The InFormat getter is tried
                        // first and the plain getter only in the else branch. That branch also
                        // keeps each key from being added twice, because JObject.Add throws on an
                        // existing key.
                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    JObject animations = GetPrs.GetPictureAnimationsInFormat(ref doc, 1,-360000,-360000,12552000,7218000, 1, 1, new List<int>{1});
                                    // The threshold is more than one property, so a result with a
                                    // single entry counts the same as no match.
                                    if(animations.Count > 1)
                                    {
                                        workspace.Add("0",true);
                                    }
                                    else
                                    {
                                        animations = GetPrs.GetPictureAnimations(ref doc, 1,-360000,-360000,12552000,7218000, 1, 1, new List<int>{1});
                                        if(animations.Count > 1)
                                        {
                                            workspace.Add("0",true);
                                        }
                                    }
                                    //标题动画
                                    animations = GetPrs.GetShapeAnimationsInFormat(ref doc, slideOrder:1, text:"", elementType:"ctrTitle", elementNames:new List<string>{"标题","Title"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{2}, withBackgroundAnimations:true);
                                    if(animations.Count > 1)
                                    {
                                        workspace.Add("1",true);
                                    }
                                    else
                                    {
                                        animations = GetPrs.GetShapeAnimations(ref doc, slideOrder:1, text:"", elementType:"ctrTitle", elementNames:new List<string>{"标题","Title"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{1,2}, withBackgroundAnimations:true);
                                        if(animations.Count > 1)
                                        {
                                            workspace.Add("1",true);
                                        }
                                    }
                                    //副标题动画
                                    animations = GetPrs.GetShapeAnimationsInFormat(ref doc, slideOrder:1, text:"", elementType:"subTitle", elementNames:new List<string>{"副标题","文本"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{-1},withBackgroundAnimations: true);
                                    if(animations.Count > 1)
                                    {
                                        workspace.Add("2",true);
                                    }
                                    else
                                    {
                                        animations = GetPrs.GetShapeAnimations(ref doc, slideOrder:1, text:"", elementType:"subTitle", elementNames:new List<string>{"副标题","文本"}, elementOrder:1, sequenceTimeNodeOrder:1, parallelTimeNodeOrders:new List<int>{-1},withBackgroundAnimations: true);
                                        if(animations.Count > 1)
                                        {
                                            workspace.Add("2",true);
                                        }
                                    }
                                    // The workspace holds only the keys that were found. A
                                    // submission without a matching title animation yields no key
                                    // 1, while the answer's workspace may hold it.
                                    return workspace;
                            });

                        //评分点2.4
                        try
                        {
                            // Compares the order extractor above between the two documents.
                            var sp = new ScorePoint("2.4",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第1张幻灯片的动画顺序应为先图片，然后是标题，最后是副标题");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中的动画顺序未设置为图片、标题、副标题");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                            }

                        //评分点3.1
                        try
                        {
                            // Point 3.1 finds a shape on slide 2 by its text, an empty type and
                            // the name list, taking shapeOrder 1. It compares the buNone entries
                            // of paragraphs p0 to p4 of that shape, so all five keys are compared
                            // with the answer.
                            var sp = new ScorePoint("3.1",CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, 
                                                                                            new List<int>{2}, "执行中有何问题", "", new List<string>{"文本","内容","Text","Content"}, 
                                                                                            shapeOrder:1, attrs:new List<string>{"2_sp_txBody_p0_pPr_buNone",
                                                                                                                               "2_sp_txBody_p1_pPr_buNone",
                                                                                                                               "2_sp_txBody_p2_pPr_buNone",
                                                                                                                               "2_sp_txBody_p3_pPr_buNone",
                                                                                                                               "2_sp_txBody_p4_pPr_buNone"}
                                                                                           ,CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第2张幻灯片中文本内容前应不存在项目符号");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中主体内容的项目符号未取消");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                            }

                        //评分点3.2
                        try
                        {
                            // Same kind of shape lookup as 3.1, but by different text and with no
                            // name list. It compares paragraphs p3 and p4 themselves and their
                            // algn values, so the last two paragraphs are checked for both content
                            // and alignment.
                            var sp = new ScorePoint("3.2",CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, 
                                                                                            new List<int>{2}, "财政部", "", null, 
                                                                                            shapeOrder:1, attrs:new List<string>{"2_sp_txBody_p3",
                                                                                                                               "2_sp_txBody_p3_pPr_algn",
                                                                                                                               "2_sp_txBody_p4",
                                                                                                                               "2_sp_txBody_p4_pPr_algn"}
                                                                                           ,CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第2张幻灯片中的最后两行落款和日期应修改为“右对齐”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中的落款或日期未设置“右对齐”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                            }

                        //评分点3.3
                        try
                        {
                            // Point 3.3 compares the SmartArt layout part of the first graphic
                            // frame on slide 3 within 0 to 12192000 and 0 to 6858000, the slide
                            // area most checks in this file use.
                            var sp = new ScorePoint("3.3",CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc,
                                                                                           3,
                                                                                           tlx:0,
                                                                                           tly:0,
                                                                                           brx:12192000,
                                                                                           bry:6858000,
                                                                                           graphicFrameOrder:1,
                                                                                           CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第3张幻灯片中的内容文本应转换为“垂直框列表”的智能图形");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前未存在一个布局为“垂直框列表”的智能图形");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                            }

                        //评分点3.4
                        try
                        {
                            // Same layout comparison as point 2.1, for slide 9.
                            var sp = new ScorePoint("3.4",CheckPrs.CheckSlideLayout(ref user_doc,ref answer_doc, new List<int>{9}, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第9张幻灯片版式应修改为“两栏内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                            }

                        //评分点3.5
                        try
                        {
                            // Point 3.5 looks on slide 9 from 3600000 onward on the first axis, so
                            // a picture lying wholly before that coordinate is outside the range.
                            // Only image_hash is compared, in Equal mode.
                            var sp = new ScorePoint("3.5",CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc,9,3600000,0,12552000,7218000, new List<string>{"image_hash"}, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第9张幻灯片右侧内容框中应插入“图片2.jpg”图片");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中的右侧内容框未插入图片“图片2.jpg”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                            }

                        // Extractor for point 3.6. It merges two readings of slide 14: paragraph
                        // p4 of a body shape and its lvl, and the hyperlink entries whose keys
                        // contain the search text. Entries are assigned through the indexer rather
                        // than Add, so a key that already exists is overwritten instead of causing
                        // a throw.
                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    // The shape is found by its text, the type body and either
                                    // name in the list, taking the first match. Only the p4 entry
                                    // and its level are requested.
                                    JObject workspace = GetPrs.GetShapeProperties(ref doc, new List<int>{14}, "小企业会计准则与原制度", "body", new List<string>{"文本","内容"}, 1, new List<string>{"14_sp_txBody_p4", "14_sp_txBody_p4_pPr_lvl"});
                                    // The hyperlink getter is searched with a shorter text than
                                    // the shape lookup. Only keys containing that text are copied,
                                    // so other entries it returns stay out of the comparison.
                                    JObject hyper = GetPrs.GetHyperlink(ref doc, 14, "小企业会计", "", null, 1, "");
                                    foreach(KeyValuePair<string,JToken> item in hyper)
                                    {
                                        if(item.Key.Contains("小企业会计"))
                                        {
                                            workspace[item.Key] = item.Value;
                                        }
                                    }
                                    return workspace;
                                }

                            );

                        //评分点3.6
                        try
                        {
                            // Compares the merged level and hyperlink workspace between the two
                            // documents.
                            var sp = new ScorePoint("3.6",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第14张幻灯片中最后一段文字应修改为“向右缩进2个级别”并超链接至现有文件“小企业准则适用行业范围.docx”");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前文本“小企业会计准则与原制度适用行业范围比较”的段落级别或超链接未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                            }

                        // Extractor for point 4.1. It reads the title shape and the body shape of
                        // slides 15 and 16 into one workspace. Splitting slide 15 is therefore
                        // judged by comparing the titles and bodies of both slides with the
                        // answer.
                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    // The title is matched by the type title or the name Title,
                                    // taking the first match. The attrs 15_sp and 16_sp name one
                                    // entry per slide.
                                    JObject prs  = GetPrs.GetShapeProperties(ref doc, new List<int>{15,16}, "", "title", new List<string>{"Title"}, 1, new List<string>{"15_sp" , "16_sp"});
                                    //标题
                                    foreach(KeyValuePair<string,JToken> item in prs)
                                    {
                                        workspace.Add(item.Key,item.Value);
                                    }
                                    //正文
                                    prs  = GetPrs.GetShapeProperties(ref doc, new List<int>{15,16}, "", "body", new List<string>{"内容","文本","Content","Text"}, 1, new List<string>{"15_sp" , "16_sp"});
                                    foreach(KeyValuePair<string,JToken> item in prs)
                                    {
                                        // Both calls use the same attrs list, so the _body suffix
                                        // keeps the body keys apart from the title keys. Without
                                        // the suffix, Add would throw on the first repeated key.
                                        workspace.Add(item.Key + "_body",item.Value);
                                    }
                                    return workspace;
                                }
                        );

                        //评分点4.1
                        try
                        {
                            // Compares the two-slide workspace between the two documents.
                            var sp = new ScorePoint("4.1",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第15张幻灯片应拆分为标题相同的2张幻灯片，且从“（二）定性标准...”处进行拆分");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前第15张幻灯片的内容未按要求进行拆分");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                            }

                        //评分点4.2
                        try
                        {
                            // Point 4.2 compares table cell properties on slide 15. The numbers 1,
                            // 1, 1, 17 and 4 are passed straight to the checker. In the 17 keys
                            // the first number runs from 1 to 17 while the second cycles 1 to 4,
                            // giving 1_1tc, 2_2tc, 3_3tc, 4_4tc, 5_1tc and so on up to 17_1tc.
                            var sp = new ScorePoint("4.2",CheckPrs.CheckTableCellProperties(ref user_doc,ref answer_doc,
                                                                                            15, 1, 1,1,17,4,
                                                                                            new List<string>{"1_1tc","2_2tc","3_3tc","4_4tc",
                                                                                                             "5_1tc","6_2tc","7_3tc","8_4tc",
                                                                                                             "9_1tc","10_2tc","11_3tc","12_4tc",
                                                                                                             "13_1tc","14_2tc","15_3tc","16_4tc","17_1tc"}, CheckPrs.CheckMode.Equal
                                                                                            )
                                                      );
                            sp.setDescription("小企业会计准则培训.pptx中，第15张幻灯片下方应插入“表格素材.docx”中的表格对象");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中的表格未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                            }

                        // Extractor for point 4.3. It reads tblPr_tableStyleId of a table on slide
                        // 15 and adds a true flag only when the id is present and differs from the
                        // fixed id in the condition. The flag records that some other id is set
                        // but not which one, so any such style gives the same flag.
                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    JObject prs  = GetPrs.GetTablePropertiesInSlide(ref doc,15,text:"",0,0,12192000,6858000,1, new List<string>{"tblPr_tableStyleId"});;
                                    // The null check comes first because calling ToString on the
                                    // null token of a missing key would throw.
                                    if(prs["tblPr_tableStyleId"] != null && prs["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                                    {
                                        workspace.Add("tblPr_tableStyleId",true);
                                    }
                                    return workspace;
                                }

                        );

                        //评分点4.3
                        try
                        {
                            // Compares the style flag workspace between the two documents.
                            var sp = new ScorePoint("4.3",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，应为第15张幻灯片中的表格应用一种样式");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前幻灯片中的表格未设置一种样式");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                            }

                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    // Extractor for point 5.1, reading a picture on slide -4. The
                                    // wrong-info texts of 5.3 and 5.4 pair -1 with the last slide
                                    // and -2 with the second to last. In the 20-slide deck the
                                    // descriptions assume, -4 is slide 17, which matches this
                                    // point's description.
                                    JObject prs  = GetPrs.GetPicturePropertiesInSlide(ref doc, slideOrder: -4, tlx: 0, tly: 0, brx: 12192000, bry: 6858000, attrs: new List<string>{"image_hash" ,"pic_spPr_xfrm_ext_cx","pic_spPr_xfrm_ext_cy"});
                                    if(prs["image_hash"] != null)
                                    {
                                        // The image hash is copied as it is, so the picture
                                        // content itself is compared with the answer.
                                        workspace.Add("image_hash",prs["image_hash"]);
                                    }
                                    if(prs["pic_spPr_xfrm_ext_cx"] != null)
                                    {
                                        // int.Parse throws if the text is not an integer. Extents
                                        // in EMU stay well within the int range for slide-sized
                                        // pictures.
                                        int ext_x = int.Parse(prs["pic_spPr_xfrm_ext_cx"].ToString());
                                        int ext_y = int.Parse(prs["pic_spPr_xfrm_ext_cy"].ToString());
                                        // extents becomes true when either side differs from
                                        // 3333750 by 1971675. For example, 3333750 by 2000000 sets
                                        // it, while exactly that pair leaves the key out.
                                        if(ext_x != 3333750 || ext_y != 1971675)
                                        {
                                            workspace.Add("extents",true);
                                        }
                                    }
                                    return workspace;
                                }
                        );

                        //评分点5.1
                        try
                        {
                            // Compares the picture hash and size flag for slide 17 between the two
                            // documents.
                            var sp = new ScorePoint("5.1",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第17张幻灯片下方应插入“图片3.jpg”图片，并适当调整图片大小");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前第17张幻灯片中未插入图片“图片3.jpg”，或者图片的大小未适当调整");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                            }

                        //评分点5.2
                        try
                        {
                            // Names slide 20 by a positive index, while point 5.3 reaches the same
                            // slide with -1.
                            var sp = new ScorePoint("5.2",CheckPrs.CheckSlideLayout(ref user_doc,ref answer_doc, new List<int>{20}, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第20张幻灯片版式应修改为“标题和内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                            }

                        getPrs = new GetPrs.GetPropertiesDelegate(delegate(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) {
                                    JObject workspace = new JObject();
                                    // Same extraction as in point 5.1, for slide -1, the last
                                    // slide, with its own fixed size pair.
                                    JObject prs  = GetPrs.GetPicturePropertiesInSlide(ref doc, slideOrder: -1, tlx: 0, tly: 0, brx: 12192000, bry: 6858000, attrs: new List<string>{"image_hash","pic_spPr_xfrm_ext_cx","pic_spPr_xfrm_ext_cy"});
                                    if(prs["image_hash"] != null)
                                    {
                                        workspace.Add("image_hash",prs["image_hash"]);
                                    }
                                    if(prs["pic_spPr_xfrm_ext_cx"] != null)
                                    {
                                        int ext_x = int.Parse(prs["pic_spPr_xfrm_ext_cx"].ToString());
                                        int ext_y = int.Parse(prs["pic_spPr_xfrm_ext_cy"].ToString());
                                        // For example, exactly 5238750 by 3019425 leaves extents
                                        // out, and any change in either side adds it.
                                        if(ext_x != 5238750 || ext_y != 3019425)
                                        {
                                            workspace.Add("extents",true);
                                        }
                                    }
                                    return workspace;
                                }
                        );

                        //评分点5.3
                        try
                        {
                            // Compares the picture hash and size flag for the last slide between
                            // the two documents.
                            var sp = new ScorePoint("5.3",CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc, getPrs, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第20张幻灯片中内容处应插入“pic1.gif”图片，并适当调整图片大小");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前最后一张幻灯片中未插入图片“pic1.gif”，或者图片的大小未适当调整");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                            }

                        //评分点5.4
                        try
                        {
                            // -2 is the second-to-last slide, as this point's wrong-info text
                            // says. With 20 slides that is slide 19, which matches the
                            // description.
                            var sp = new ScorePoint("5.4",CheckPrs.CheckSlideLayout(ref user_doc,ref answer_doc, new List<int>{-2}, false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第19张幻灯片版式应修改为“内容与标题”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前倒数第2张幻灯片的版式为“{userValue}”");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                            }

                        //评分点5.5
                        try
                        {
                            // Point 5.5 reaches slide 19 through -2 and starts its range at
                            // 1800000 on the first axis, so a graphic frame lying wholly before
                            // that coordinate is not considered.
                            var sp = new ScorePoint("5.5",CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc,
                                                                                           slideOrder: -2,
                                                                                           tlx:1800000,
                                                                                           tly:0,
                                                                                           brx:12192000,
                                                                                           bry:6858000,
                                                                                           graphicFrameOrder:1,
                                                                                           CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第19张幻灯片右侧应存在“不定向循环”的智能图形");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前倒数第2张幻灯片的右侧未存在布局为“不定向循环”的智能图形");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                            }

                        //评分点5.6
                        try
                        {
                            // Point 5.6 names slide 19 directly and uses the widened range from
                            // -360000 to 12552000 and -360000 to 7218000. It passes null for the
                            // attribute list.
                            var sp = new ScorePoint("5.6",CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, slideOrder: 19, tlx:-360000, tly:-360000, brx:12552000, bry:7218000, graphicFrameOrder:1, null ,CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第19张幻灯片智能图形中的文本内容应与“不定向循环图样例.jpg”一致");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前智能图形的内容未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                            }

                        //评分点5.7
                        try
                        {
                            // Point 5.7 is the only point in this file that uses CheckMode.Has
                            // instead of Equal. The element is given by an empty type and a list
                            // holding one empty name, with sequence node 1 and parallel node 1 on
                            // slide 19.
                            var sp = new ScorePoint("5.7",CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc , slideOrder: 19,
                                                                                                  elementType: "",
                                                                                                  elementNames: new List<string>{""},
                                                                                                  elementOrder: 1,
                                                                                                  sequenceTimeNodeOrder: 1,
                                                                                                  parallelTimeNodeOrders: new List<int>{1},
                                                                                                  checkAttrs: null,
                                                                                                  CheckPrs.CheckMode.Has
                                                                                                 ));
                            sp.setDescription("小企业会计准则培训.pptx中，应为第19张幻灯片的智能图形添加一种动画");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前智能图形未设置一种动画效果");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                            }

                        //评分点6.1
                        try
                        {
                            // Points 6.1 to 6.5 each compare one section, numbered 1 to 5, with
                            // the answer's section of the same number, passing null for the
                            // attribute list. This one is the first section; the description gives
                            // it slides 1 to 3.
                            var sp = new ScorePoint("6.1",CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>{1}, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第1-3张幻灯片应为一个节，且节名称为“小企业准则简介”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿第1节未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                            }

                        //评分点6.2
                        try
                        {
                            // Second section; the description gives it slides 4 to 8.
                            var sp = new ScorePoint("6.2",CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>{2}, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第4-8张幻灯片应为一个节，且节名称为“准则的颁布意义”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿第2节未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                            }

                        //评分点6.3
                        try
                        {
                            // Third section; the description gives it slide 9 alone.
                            var sp = new ScorePoint("6.3",CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>{3}, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第9张幻灯片应为一个节，且节名称为“准则的制定过程”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿第3节未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                            }

                        //评分点6.4
                        try
                        {
                            // Fourth section; the description gives it slides 10 to 18.
                            var sp = new ScorePoint("6.4",CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>{4}, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第10-18张幻灯片应为一个节，且节名称为“准则的主要内容”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿第4节未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                            }

                        //评分点6.5
                        try
                        {
                            // Fifth section; the description gives it slides 19 and 20.
                            var sp = new ScorePoint("6.5",CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>{5}, null, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，第19-20张幻灯片应为一个节，且节名称为“准则的贯彻实施”");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿第5节未设置正确");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                            }

                        //评分点6.6
                        try
                        {
                            // Point 6.6 compares transitions over slides 1 to 20 in one call,
                            // which covers the whole 20-slide deck the descriptions assume.
                            var sp = new ScorePoint("6.6",CheckPrs.CheckTransition(ref user_doc , ref answer_doc, 1, 20, CheckPrs.CheckMode.Equal));
                            sp.setDescription("小企业会计准则培训.pptx中，应为5个节设置不同的切换方式");
                            sp.setSolution("");
                            sp.setTotalScore(0.7);
                            sp.setWrongInfoTemplet("当前演示文稿的分节未设置正确，或者不同节未设置不同的切换方式");
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (string item in sp.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch(Exception e){
                            wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
                            }

                        //关闭文件
                        answer_doc.Close();
                    }
                // Closed after the answer document, and only when it opened. The answer document
                // is closed inside its own guard, so it too is closed only when it opened.
                user_doc.Close();
                }

            //拼接结果
            if(data.HasValues)
            {
                // data is added only when at least one point reached data.Add, because HasValues
                // is false for an empty array.
                results.Add("data", data);
            }

            // The key is left out when Common.OpenDoc yielded no errors for either file.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Every point's messages and exception texts appear here together, in the order the
            // points ran.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo",wrongInfo);
            }
            // Score, Count and Style are always present, even when no file opened. Score is then
            // 0.
            results.Add("Score", totalScore);
            // Count is data.Count, so a point that threw before data.Add is not counted, even
            // though its message is in WrongInfo.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
