/*
 * Grades a student's presentation by comparing it, property by property, with an answer
 * presentation, and returns a JSON report. Check opens the user file and then the answer file
 * through Common.OpenDoc. Only when both are open does it run 35 score points in a fixed order.
 * Each point asks a CheckPrs helper to compare one property of the two documents in Equal mode,
 * wraps the outcome in a ScorePoint, and feeds its result, score and messages into the instance
 * fields. Points needing custom extraction first define a GetPropertiesDelegate lambda, which
 * CheckOpenXmlElementProperties receives along with both documents. After the documents are
 * closed, the fields are assembled into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;
using System.Data;

namespace Ppt.Questions
{
    /// <summary>
    /// Its accumulators are instance fields, initialised at declaration and never cleared, so
    /// create a fresh instance for each Check call: results would already hold keys such as Score
    /// from an earlier call, and JObject.Add cannot add them again.
    /// </summary>
    class question_155012
    {
        /// <summary>
        /// Report returned by Check; it receives its keys only at the very end, after both
        /// documents are closed.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Holds one getResult entry per score point that finished without an exception, in the
        /// order the points run; its Count becomes the report's Count.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects every error yielded by Common.OpenDoc for either file; it appears in the report
        /// under OpenDocErrors only when non-empty.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Mixes two kinds of entries: the messages a ScorePoint returns from getWrongInfo, and the
        /// text built in a catch block when a point throws.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Running sum of getUserScore over finished points; the setTotalScore weights used in
        /// Check add up to 15.0 across the 35 points.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// Passed to Common.OpenDoc together with the path Check receives; the answer file uses the
        /// same name under its own path.
        /// </summary>
        const string user_file = "yswg.pptx";
        const string source_file = "";
        const string answer_file = "yswg.pptx";

        /// <summary>
        /// Filled by Common.OpenDoc through its ref argument and then passed by ref to every
        /// helper; Check treats a null value after OpenDoc as a document that could not be opened,
        /// and skips all grading that depends on it.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc;
        DocumentFormat.OpenXml.Packaging.PresentationDocument source_doc;
        DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc;

        /// <summary>
        /// 试题是否可用，用于题库 *.ini中的【Availability】
        /// </summary>
        public string Availability()
        {
            // Returns a constant, so this question is never reported as unavailable.
            return "available";
        }

        /// <summary>
        /// 判分主程序，如果是数值请条件格式统一返回(String)
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path,                          string answer_file_path)
        {

            //打开用户文档
            foreach (var e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(e);

            // If the user file did not open, the answer file is not opened and no point runs; the
            // report then has no data key, Score 0.0, Count 0 and Style, plus the errors OpenDoc
            // returned.
            if(user_doc!=null)
            {
            //打开解答文档
            foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                openDocErrors.Add(e);

            // Without an answer document there is nothing to compare against, so all 35 points are
            // skipped, but user_doc is still closed further down.
            if(answer_doc!=null)
            {

            //1.1评分点 检查演示文稿的主题为水滴
            try
            {
                // Every point has this shape: the CheckPrs call does the comparison, the setters
                // fix text and weight, and the point counts only after getResult, getUserScore and
                // getWrongInfo run. If the helper or ScorePoint throws, the catch adds one message
                // and the point is left out of data and Count. The expected theme is not written
                // here: it is whatever answer_doc holds.
                ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", 
                    CheckPrs.CheckMode.Equal));
                sp.setDescription("yswg.pptx，应使用“水滴”主题");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前未设置“水滴”主题");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                // Keep these three steps together and in this order so that data, totalScore and
                // wrongInfo describe the same set of points; if getUserScore threw after data.Add,
                // the result would stay in data without its score being summed.
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }

            //1.2评分点 检查演示文稿切换方式为“涟漪”
            try
            {
                // Slides 1 to 5 are passed together with a parallel string list of the same five
                // entries; the transition compared against is read from answer_doc, not from a
                // literal here.
                ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckTransitionProperties(ref user_doc,ref answer_doc,
                    new List<int>() { 1,2,3,4,5 },new List<string>() { "1","2","3","4","5" },
                    CheckPrs.CheckMode.Equal));
                sp.setDescription("每张幻灯片的切换方式都应为“涟漪”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前幻灯片的切换方式设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.5异常!(" + e.Message + ")");
            }

            //1.3评分点 检查演示文稿切换方式，换片时间为5秒
            try
            {
                // The numbers 1, 5 and 0 go to CheckAutoSwitchTime unchanged; the five seconds in
                // the description exist only in the text and in the answer file's slide timings.
                ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckAutoSwitchTime(ref user_doc,ref answer_doc,1,5,0,CheckPrs.CheckMode.Equal));
                sp.setDescription("每张幻灯片的切换时间都应是5秒");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前幻灯片的自动换片时间未全部设置为“5秒”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.6异常!(" + e.Message + ")");
            }

            //1.4评分点 检查演示文稿属性：放映方式
            try
            {
                // No slide list is passed, unlike 1.2 and 1.3, so the comparison is made on the
                // presentation as a whole.
                ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, 
                    CheckPrs.CheckMode.Equal));
                sp.setDescription("放映方式应为“观众自行浏览（窗口）”");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
            }

            //1.5评分点 检查演示文稿属性：幻灯片的大小为“宽屏(16:9)”
            GetPrs.GetPropertiesDelegate j1=(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                {
                    // Builds a one-key object from the slide size: width and height are turned
                    // into strings and joined without a separator, so a size of 12192000 by
                    // 6858000 gives sldSz_type "121920006858000". Both documents pass through this
                    // same lambda, so their strings must be identical.
                    JObject jo = new JObject();
                    DocumentFormat.OpenXml.Presentation.SlideSize ss = doc.PresentationPart.Presentation.SlideSize;
                    // When either dimension is missing, the key is left out and the object stays
                    // empty.
                    if (ss.Cx != null && ss.Cy != null)
                        jo.Add("sldSz_type", ss.Cx.ToString() + ss.Cy.ToString());
                    return jo;
                };
            try
            {
                // j1 is handed over with both documents; what is compared is exactly the object j1
                // builds for each.
                ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,j1, null, CheckPrs.CheckMode.Equal));
                sp.setDescription("幻灯片的大小应为“宽屏（16:9）”");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前幻灯片大小未设置为“宽屏（16:9）”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
            }

            //2.1评分点 检查第1张幻灯片主标题的字体为“华文琥珀”
            try
            {
                // Points 2.1 to 2.6 share one call shape: slide 1, a placeholder type (ctrTitle
                // for the main title, subTitle for the subtitle) and a shape-name list locate the
                // shape, and a single property key picks the value. Only the key's last segment
                // varies: ea_typeface, b or sz. The expected font, weight and size come from
                // answer_doc, so changing them means changing the answer file.
                ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, 
                    new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, mode:CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，主标题的字体应为“华文琥珀”");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为“华文琥珀”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.2评分点 检查第1张幻灯片主标题应加粗
            try
            {
                // Same location as 2.1; only the key ends in b instead of ea_typeface.
                ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" },
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_b" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，主标题应加粗");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体加粗");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.3评分点 检查第1张幻灯片主标题的字号为60磅
            try
            {
                // Last of the title group; the 60 pt in the description lives only in the text and
                // in answer_doc.
                ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" },
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，主标题的字号应为60磅");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为60磅");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.4评分点 检查第1张幻灯片副标题的字体为“宋体”
            try
            {
                // Moves to the subtitle placeholder, and the shape-name list changes with it to
                // 副标题.
                ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" },
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，副标题的字体应为“宋体”");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体为“宋体”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.5评分点 检查第1张幻灯片副标题应加粗
            try
            {
                ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" },
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_b" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，副标题应加粗");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体加粗");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.6评分点 检查第1张幻灯片副标题的字号为32磅
            try
            {
                // As with 2.3, the 32 pt exists only in the description and in the answer file.
                ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" },
                    1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，副标题的字号应为32磅");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前第1张幻灯片的副标题字号未设置为32磅");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }

            //2.7评分点 检查第1张幻灯片副标题的字体颜色为标准色蓝色
            try
            {
                // CheckColor takes no property key; it locates the subtitle by slide 1 and the
                // subTitle type, but with 文本 as the name list instead of 副标题.
                ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>() { 1},
                    "", "subTitle", new List<string>() { "文本" }, 1, CheckPrs.CheckMode.Equal));
                sp.setDescription("第1张幻灯片中，副标题的字体颜色应为标准色蓝色");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前副标题的颜色未设置为标准色蓝色");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.3异常" + e.Message);
            }

            //3.1评分点
            GetPrs.GetPropertiesDelegate j2 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {
                // Builds up to two flags for the inserted-slide check. count is set when a
                // slide-count value parses to more than 5 (6 passes, 5 does not). position is set
                // when slide 3's text contains 产品参数. A flag that is not set is simply absent, so
                // the answer document must yield the same keys.
                JObject jo = new JObject();
                // Each value from GetSlideCount is converted with int.Parse, which throws on text
                // that is not an integer.
                foreach (var e in GetPrs.GetSlideCount(ref doc))
                    if (int.Parse(e.Value.ToString()) > 5) jo.Add("count", true);
                // Inserting a slide before slide 2 moves every later slide down one place, so the
                // slide containing 产品参数 is looked for at position 3; InnerText covers all text on
                // that slide.
                if (Common.GetSlide(ref doc, 3).InnerText.Contains("产品参数"))
                    jo.Add("position", true);
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j2,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("应在第2张幻灯片前面插入一张新幻灯片，使其成为第2张幻灯片");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前未在第2张幻灯片前面插入一张新幻灯片");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
            }

            //3.2评分点 检查第2张幻灯片的版式为“标题和内容”
            try
            {
                // The false flag is passed as it stands; slide 2's layout is compared with the
                // layout of the answer's slide 2.
                ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                    new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前未在标题幻灯片后插入幻灯片，或者版式未修改为“标题和内容”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7异常!(" + e.Message + ")");
            }

            //3.3评分点
            try
            {
                // The key 2_sp has no further path segments, unlike the keys of 2.1 to 2.6, and
                // the title is located with two accepted names, 标题 and Title.
                ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                    new List<int>() { 2 }, "", "title", new List<string>() { "标题","Title" },
                    1, new List<string>() { "2_sp" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，标题文字应为“目录”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                // The {userValue} placeholder is left in the template text for ScorePoint.
                sp.setWrongInfoTemplet("当前新幻灯片标题内容为“{userValue}”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
            }

            //3.4评分点
            GetPrs.GetPropertiesDelegate j3 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {
                // Reads the body text of the slide-2 shape found by the text 产品参数, and stores it
                // with ordinary spaces removed. So "产品参数 产品展示" and "产品参数产品展示" compare equal, while
                // other whitespace and the order of the entries still matter.
                JObject jo = new JObject();
                JObject props = new JObject();
                Common.GetSlide(ref doc, 3);
                props = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "产品参数", "", null, 1, null);
                // When props has no 2_sp_txBody entry, text is not added and the object stays
                // empty.
                if (props["2_sp_txBody"] != null)
                    jo.Add("text", props["2_sp_txBody"].ToString().Replace(" ", ""));
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, j3,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，应按顺序输入第3到第6张幻灯片的标题");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第2张幻灯片中，未按顺序输入第3到第6张幻灯片的标题");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
            }

            //3.5评分点
            GetPrs.GetPropertiesDelegate j4 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {
                // GetHyperlink reports the link of the 产品参数 text in slide 2's body placeholder,
                // keyed by that text. The value, as a string, must exactly equal one of two forms:
                // a click link to slide3.xml or a click jump to the next slide. Any other form, or
                // no entry, leaves result empty.
                JObject jo = GetPrs.GetHyperlink(ref doc, 2, "产品参数", "body", new List<string>() { "文本", "内容" }, 1, "");
                JObject result = new JObject();
                if (jo["产品参数"] != null)
                {
                    if (jo["产品参数"].ToString() == "HyperlinkOnClick_slide3.xml" ||
                       jo["产品参数"].ToString() == "HyperlinkOnClick_jump=nextslide")
                        result.Add("hylink", true);
                }
                return result;
            };
            try
            {
                ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j4,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，应为“产品参数”链接到相应幻灯片");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前目录内容“产品参数”的超链接未设置正确");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }

            //3.6评分点 检查第2张幻灯片“产品展示”的超链接
            GetPrs.GetPropertiesDelegate j5 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {
                // Collects the links tied to 产品展示 on slide 2. A link on the shape itself goes
                // under sp_hlink, and each paragraph holding a clicked run whose text contains
                // 产品展示 adds an entry keyed by that run's trimmed text. j6 and j7 repeat this
                // lambda with other search texts, so a change here must be copied to both.
                JObject jo = new JObject();
                // The slide part is needed because Common.GetHyperlink is given both the part and
                // the element that holds the link.
                DocumentFormat.OpenXml.Packaging.SlidePart sp = Common.GetSlidePart(ref doc, 2);
                DocumentFormat.OpenXml.Presentation.Shape shape = Common.GetShapeInSlide(ref doc, 2, "产品展示", 
                    "body", new List<string>() { "文本", "内容" }, 1);
                if (shape != null)
                {
                    // Link elements are recognised by the end of their .NET type name, so a
                    // HyperlinkOnClick, HyperlinkOnHover or HyperlinkOnMouseHover child counts
                    // whatever its namespace.
                    if (shape.NonVisualShapeProperties.NonVisualDrawingProperties.Elements().Where(e =>
                         e.GetType().ToString().EndsWith("HyperlinkOnClick") ||
                            e.GetType().ToString().EndsWith("HyperlinkOnHover") ||
                            e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).Any())
                    {
                        jo.Add("sp_hlink",Common.GetHyperlink(ref doc,sp, shape.NonVisualShapeProperties, "", 1));
                    }

                    // Walks every paragraph of the shape's text body; a paragraph without a
                    // matching linked run adds nothing.
                    IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> ps = shape.TextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>();

                    for (int i = 0; i < ps.Count(); i++)
                    {
                        // Only runs with a HyperlinkOnClick somewhere inside are kept; runs whose
                        // only link is a hover link are ignored here.
                        IEnumerable<DocumentFormat.OpenXml.Drawing.Run> rs1 = ps.ElementAt(i).Elements<DocumentFormat.OpenXml.Drawing.Run>()
                            .Where(x => x.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any());
                        // Writes the number of linked runs in this paragraph to the console; it
                        // has no effect on the returned object.
                        Console.WriteLine(rs1.Count());
                        string key = "";
                        string fstID = "";
                        string fstAction = "";
                        // isFst starts true again for every paragraph, so a paragraph's key is
                        // just the text of its first matching run.
                        bool isFst = true;
                        // Only the first linked run whose own text contains 产品展示 is taken; a
                        // phrase split across several runs matches only if one run holds the whole
                        // phrase.
                        DocumentFormat.OpenXml.Drawing.Run r1 = rs1.Where(c => c.Text.Text.Contains("产品展示")).FirstOrDefault();
                        if (r1 != null)
                        {
                            // First() cannot come up empty here, because r1 passed the filter that
                            // requires a HyperlinkOnClick descendant.
                            DocumentFormat.OpenXml.Drawing.HyperlinkOnClick ht = r1.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
                            if (isFst)
                            {
                                fstID = ht.Id?.ToString();
                                fstAction = ht.Action?.ToString();
                                key += (r1.InnerText);
                                isFst = false;
                            }
                            else
                            {
                                if (fstID == (string)ht.Id && fstAction == (string)ht.Action) key += (r1.InnerText);
                            }
                            // Assigning through the indexer replaces an earlier entry with the
                            // same key instead of throwing as Add would, so if two paragraphs
                            // carry the same text the later one wins; trimming makes " 产品展示 " key
                            // as 产品展示.
                            if (key.Trim().Length > 0)
                                jo[key.Trim()] = Common.GetHyperlink(ref doc, sp, r1, "", 1);
                        }

                    }
                }
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j5,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，应为“产品展示”链接到相应幻灯片");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前目录内容“产品展示”的超链接未设置正确");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }

            //3.7评分点 检查第2张幻灯片“细节介绍”的超链接
            GetPrs.GetPropertiesDelegate j6 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
                {
                    // Same extraction as j5, with 细节介绍 as the search text both for finding the
                    // shape and for filtering runs.
                    JObject jo = new JObject();
                    DocumentFormat.OpenXml.Packaging.SlidePart sp = Common.GetSlidePart(ref doc,2);
                    DocumentFormat.OpenXml.Presentation.Shape shape = Common.GetShapeInSlide(ref doc, 2, "细节介绍", 
                        "body", new List<string>() { "文本", "内容" }, 1);
                    if (shape != null)
                    {
                        if (shape.NonVisualShapeProperties.NonVisualDrawingProperties.Elements().Where(e =>
                                 e.GetType().ToString().EndsWith("HyperlinkOnClick") ||
                                    e.GetType().ToString().EndsWith("HyperlinkOnHover") ||
                                    e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).Any())
                        {
                            jo.Add("sp_hlink", Common.GetHyperlink(ref doc, sp,
                            shape.NonVisualShapeProperties, "", 1));
                        }

                        IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> ps = shape.TextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>();

                        for (int i = 0; i < ps.Count(); i++)
                        {
                            IEnumerable<DocumentFormat.OpenXml.Drawing.Run> rs1 = ps.ElementAt(i).Elements<DocumentFormat.OpenXml.Drawing.Run>()
                                .Where(x => x.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any());
                            Console.WriteLine(rs1.Count());
                            string key = "";
                            string fstID = "";
                            string fstAction = "";
                            bool isFst = true;
                            // The run filter has to use the same text as the shape search above;
                            // here both are 细节介绍.
                            DocumentFormat.OpenXml.Drawing.Run r1 = rs1.Where(c => c.Text.Text.Contains("细节介绍")).FirstOrDefault();
                            if (r1 != null)
                            {
                                DocumentFormat.OpenXml.Drawing.HyperlinkOnClick ht = r1.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
                                if (isFst)
                                {
                                    fstID = ht.Id?.ToString();
                                    fstAction = ht.Action?.ToString();
                                    key += (r1.InnerText);
                                    isFst = false;
                                }
                                else
                                {
                                    if (fstID == (string)ht.Id && fstAction == (string)ht.Action) key += (r1.InnerText);
                                }
                                if (key.Trim().Length > 0)
                                    jo[key.Trim()] = Common.GetHyperlink(ref doc, sp, r1, "", 1);
                            }

                        }
                    }
                    return jo;
                };
            try
            {
                ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j6,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，应为“细节介绍”链接到相应幻灯片");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前目录内容“细节介绍”的超链接未设置正确");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }

            //3.8评分点 检查第2张幻灯片“盘玩方法”的超链接
            GetPrs.GetPropertiesDelegate j7 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {
                // Same extraction as j5, searching for 盘玩方法 in both places.
                JObject jo = new JObject();
                DocumentFormat.OpenXml.Packaging.SlidePart sp = Common.GetSlidePart(ref doc, 2);
                DocumentFormat.OpenXml.Presentation.Shape shape = Common.GetShapeInSlide(ref doc, 2, "盘玩方法", 
                    "body", new List<string>() { "文本", "内容" }, 1);
                if (shape != null)
                {
                    if (shape.NonVisualShapeProperties.NonVisualDrawingProperties.Elements().Where(e =>
                         e.GetType().ToString().EndsWith("HyperlinkOnClick") ||
                            e.GetType().ToString().EndsWith("HyperlinkOnHover") ||
                            e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).Any())
                    {
                        jo.Add("sp_hlink",Common.GetHyperlink(ref doc, sp,
                        shape.NonVisualShapeProperties, "", 1));
                    }

                    IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> ps = shape.TextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>();

                    for (int i = 0; i < ps.Count(); i++)
                    {
                        IEnumerable<DocumentFormat.OpenXml.Drawing.Run> rs1 = ps.ElementAt(i).Elements<DocumentFormat.OpenXml.Drawing.Run>()
                            .Where(x => x.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any());
                        Console.WriteLine(rs1.Count());
                        string key = "";
                        string fstID = "";
                        string fstAction = "";
                        bool isFst = true;
                        DocumentFormat.OpenXml.Drawing.Run r1 = rs1.Where(c => c.Text.Text.Contains("盘玩方法")).FirstOrDefault();
                        if (r1 != null)
                        {
                            DocumentFormat.OpenXml.Drawing.HyperlinkOnClick ht = r1.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
                            if (isFst)
                            {
                                fstID = ht.Id?.ToString();
                                fstAction = ht.Action?.ToString();
                                key += (r1.InnerText);
                                isFst = false;
                            }
                            else
                            {
                                if (fstID == (string)ht.Id && fstAction == (string)ht.Action) key += (r1.InnerText);
                            }
                            if (key.Trim().Length > 0)
                                jo[key.Trim()] = Common.GetHyperlink(ref doc, sp, r1, "", 1);
                        }

                    }
                }
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j7,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第2张幻灯片中，应为“盘玩方法”链接到相应幻灯片");
                sp.setSolution("");
                sp.setTotalScore(0.3);
                sp.setWrongInfoTemplet("当前目录内容“盘玩方法”的超链接未设置正确");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }

            //4.1评分点
            try
            {
                // Same layout call as 3.2, now for slide 3; 5.1 and 7.1 repeat it for slides 4 and
                // 6, and in each case the expected layout is whatever the answer's slide holds.
                ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                    new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                sp.setDescription("第3张幻灯片中，版式应为“标题和内容”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
            }

            //4.2评分点
            try
            {
                // The table is looked for on slide 3 inside the region given by the four numbers,
                // and only the keys for tr count and gridCol count are listed, so the four-row,
                // two-column shape is enforced through the answer table's counts.
                ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc,3, "", 0,0,12192000,6858000,1,
                    new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第3张幻灯片中，在文本框内应插入一个四行二列的表格");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第3张幻灯片中，未插入四行二列的表格");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }

            //4.3评分点
            try
            {
                // The six numbers are passed as they stand; the eight keys run over rows 1 to 4
                // and columns 1 to 2 in row order, matching the table shape checked in 4.2.
                ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 
                    3,1,1,1,4,2, 
                    new List<string>() { "1_1tc", "1_2tc", 
                    "2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第3张幻灯片中，表格内容应来自素材.docx的内容");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第3张幻灯片中，表格内容设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
            }

            //5.1评分点
            try
            {
                ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                    new List<int>() { 4 }, false, CheckPrs.CheckMode.Equal));
                sp.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }

            //5.2评分点
            try
            {
                // Pictures on slide 4 are told apart by region. 0, 0, 7315200, 6858000 selects the
                // left one, and 5.3 passes the same four numbers so that it inspects the same
                // picture. Only image_hash is listed, so the picture's content has to match the
                // answer's picture.
                ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4
                    , 0,0,7315200,6858000,
                    new List<string>() { "image_hash" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第4张幻灯片中，左侧栏中应插入图片ppt1.jpg");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第4张幻灯片中左侧未插入图片“ppt1.jpg”或插入错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }

            //5.3评分点
            GetPrs.GetPropertiesDelegate j8 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {

                // Sets pic when the picture's first two animation values equal fixed strings
                // exactly: anim0 must be #ppt_x and anim1 must be 1+#ppt_h/2. GetPictureAnimations
                // is first asked for animation 1, whose keys carry the 1_ prefix.
                JObject jo = new JObject();
                JObject jo2 = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 7315200, 6858000, 
                        1, 1, new List<int>() { 1 });
                if (jo2["1_anim0_tavLst_tav0_val_strVal_val"] != null && 
                    jo2["1_anim0_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_x" &&
                    jo2["1_anim1_tavLst_tav0_val_strVal_val"] != null && 
                    jo2["1_anim1_tavLst_tav0_val_strVal_val"].ToString() == "1+#ppt_h/2")
                {
                    jo.Add("pic", true);
                }
                else if(jo2["1_anim0_tavLst_tav0_val_strVal_val"]==null)
                {
                    // Animation 2 is tried only when animation 1 has no anim0 value at all. If
                    // animation 1 exists but holds other values, there is no retry and pic stays
                    // unset; this lets the effect be found at index 1 or 2.
                    jo2 = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 7315200, 6858000,
                            1, 1, new List<int>() { 2 });
                    if (jo2["2_anim0_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["2_anim0_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_x" &&
                    jo2["2_anim1_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["2_anim1_tavLst_tav0_val_strVal_val"].ToString() == "1+#ppt_h/2")
                    {
                        jo.Add("pic", true);
                    }
                }
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,j8,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第4张幻灯片中，图片动画应为“进入/飞入”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第4张幻灯片中，图片动画设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
            }

            //5.4评分点
            try
            {
                // 5.5 passes the same four region numbers, so both points look at the same
                // right-hand picture.
                ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4
                    , 4096000, 0, 12192000, 6858000,
                    new List<string>() { "image_hash" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第4张幻灯片中，右侧栏中应插入图片ppt2.jpg");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第4张幻灯片中右侧未插入图片“ppt2.jpg”或插入错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }

            //5.5评分点
            GetPrs.GetPropertiesDelegate j9 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {

                // Mirrors j8 for the right-hand picture, with the order reversed: animation 2 is
                // tried first, and animation 1 only when animation 2 has no anim0 value. The
                // second value must be #ppt_y+.1 here instead of j8's 1+#ppt_h/2.
                JObject jo = new JObject();
                JObject jo2 = GetPrs.GetPictureAnimations(ref doc, 4, 4096000, 0, 12192000, 6858000,
                        1, 1, new List<int>() { 2 });
                // Prints the raw animation object to the console; it does not change the result.
                Console.WriteLine(jo2);
                if (jo2["2_anim0_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["2_anim0_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_x" &&
                    jo2["2_anim1_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["2_anim1_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_y+.1")
                {
                    jo.Add("pic", true);
                }
                else if (jo2["2_anim0_tavLst_tav0_val_strVal_val"] == null)
                {
                    jo2 = GetPrs.GetPictureAnimations(ref doc, 4, 4096000, 0, 12192000, 6858000,
                            1, 1, new List<int>() { 1 });
                    if (jo2["1_anim0_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["1_anim0_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_x" &&
                    jo2["1_anim1_tavLst_tav0_val_strVal_val"] != null &&
                    jo2["1_anim1_tavLst_tav0_val_strVal_val"].ToString() == "#ppt_y+.1")
                    {
                        jo.Add("pic", true);
                    }
                }
                return jo;
            };
            try
            {
                ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j9,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第4张幻灯片中，图片动画应为“进入/浮入”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第4张幻灯片中，图片动画设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
            }

            //6.1评分点
            GetPrs.GetPropertiesDelegate j10 = (ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc) =>
            {

                // On slide 5, finds the first paragraph containing each of four phrases, and marks
                // a phrase true when its paragraph properties yield no pPr_buNone key. A phrase
                // that is not found, or whose paragraph does yield that key, gets no entry; a
                // missing slide leaves the object empty.
                JObject jo = new JObject();
                DocumentFormat.OpenXml.Presentation.Slide slide = Common.GetSlide(ref doc, 5);
                // One attributes object is reused for all four paragraphs and filled by ref;
                // RemoveAll between paragraphs keeps one paragraph's keys from deciding the next
                // one.
                JObject attributes = new JObject();
                if (slide != null)
                {
                    DocumentFormat.OpenXml.Drawing.Paragraph p1 = slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where
                        (p => p.InnerText.Contains("纹理清晰可见")).FirstOrDefault();
                    DocumentFormat.OpenXml.Drawing.Paragraph p2 = slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where
                        (p => p.InnerText.Contains("正园顺纹")).FirstOrDefault();
                    DocumentFormat.OpenXml.Drawing.Paragraph p3 = slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where
                        (p => p.InnerText.Contains("坚持手工打磨")).FirstOrDefault();
                    DocumentFormat.OpenXml.Drawing.Paragraph p4 = slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Where
                        (p => p.InnerText.Contains("正园小孔搭配包芯弹力绳")).FirstOrDefault();
                    if (p1 != null)
                    {
                        // A paragraph without ParagraphProperties leaves attributes empty, and is
                        // therefore marked true.
                        if (p1.ParagraphProperties!=null)
                            Common.GetAllAttributes(p1.ParagraphProperties, "pPr", ref attributes);
                        // If GetAllAttributes put a pPr_buNone key into attributes, the phrase
                        // stays unmarked; any other content, an empty object included, marks it
                        // true.
                        if(attributes["pPr_buNone"]==null)
                        {
                            jo["纹理清晰可见"] = true;
                        }
                        else if (attributes["pPr_buNone"] == null)
                        {
                            jo["纹理清晰可见"] = true;
                        }

                    }
                    attributes.RemoveAll();
                    if (p2 != null)
                    {
                        if (p2.ParagraphProperties != null)
                            Common.GetAllAttributes(p2.ParagraphProperties, "pPr", ref attributes);
                        if (attributes["pPr_buNone"] == null)
                        {
                            jo["正园顺纹"] = true;
                        }
                        else if (attributes["pPr_buNone"] == null)
                        {
                            jo["正园顺纹"] = true;
                        }

                    }
                    attributes.RemoveAll();
                    if (p3 != null)
                    {
                        if (p3.ParagraphProperties != null)
                            Common.GetAllAttributes(p3.ParagraphProperties, "pPr", ref attributes);
                        if (attributes["pPr_buNone"] == null)
                        {
                            jo["坚持手工打磨"] = true;
                        }
                        else if (attributes["pPr_buNone"] == null)
                        {
                            jo["坚持手工打磨"] = true;
                        }

                    }
                    attributes.RemoveAll();
                    if (p4 != null)
                    {
                        if (p4.ParagraphProperties != null)
                            Common.GetAllAttributes(p4.ParagraphProperties, "pPr", ref attributes);
                        if (attributes["pPr_buNone"] == null)
                        {
                            jo["正园小孔搭配包芯弹力绳"] = true;
                        }
                        else if (attributes["pPr_buNone"] == null)
                        {
                            jo["正园小孔搭配包芯弹力绳"] = true;
                        }

                    }
                }
                return jo;
            };
            try
            {
                // The keys j10 produces for the answer file decide which of the four phrases must
                // carry bullets in the user file.
                ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, j10,null, CheckPrs.CheckMode.Equal));
                sp.setDescription("第5张幻灯片中，文本框内的文字应插入项目符号");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第5张文本框内的文字未设置一种项目符号");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }

            //6.2评分点
            try
            {
                // The shape is found on slide 5 by the text 纹理清晰可见, and animations 1 to 4 are
                // read; the presetClass of all four is compared, listed in the order 2, 3, 4, 1.
                ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc,
                    5, "纹理清晰可见", "body", new List<string>() { "文本", "内容" }, 1, 1, 
                    new List<int>() { 1,2,3,4 },
                    new List<string>() { "2_cTn_presetClass", "3_cTn_presetClass", 
                        "4_cTn_presetClass","1_cTn_presetClass" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第5张幻灯片中，文本框内的文字动画应为“进入/缩放”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第5张幻灯片中，文本框内的文字动画设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
            }

            //6.3评分点
            try
            {
                // Same shape and animation list as 6.2, but all four keys belong to animation 1:
                // the first two tav values of its anim2 and anim3 entries, one float and one
                // string each.
                ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc,
                    5, "纹理清晰可见", "body", new List<string>() { "文本", "内容" }, 1, 1,
                    new List<int>() { 1, 2, 3, 4 },
                    new List<string>() { "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_strVal_val",
                        "1_anim3_tavLst_tav0_val_fltVal_val","1_anim3_tavLst_tav1_val_strVal_val" }, 
                    mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第5张幻灯片中，文本框内的文字动画效果应为“幻灯片中心”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前第5张幻灯片中，文本框内的文字动画效果设置错误");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
            }

            //7.1评分点
            try
            {
                // Slide 6 must match the answer's layout before its SmartArt is checked by the
                // next two points.
                ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                    new List<int>() { 6 }, false, CheckPrs.CheckMode.Equal));
                sp.setDescription("第6张幻灯片中，版式应为“标题和内容”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }

            //7.2评分点
            try
            {
                // The SmartArt on slide 6 is located inside the region given by the four numbers,
                // and its layout part is then compared with the answer's.
                ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc,
                    6, 0,0,12192000,6858000, 1,
                    mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第6张幻灯片中，在文本框内中插入一个SmartArt图形（垂直重点列表）");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前未插入布局为“垂直重点列表”的SmartArt图形");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }

            //7.3评分点 检查第6张幻灯片，SmartArt图形的内容，应符合要求
            try
            {
                // Uses a different region from 7.2; its weight of 0.8 is the largest of the 35
                // points.
                ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc,
                    6, -360000, -360000, 12552000, 9144000,1, null, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第6张幻灯片中，SmartArt图形的内容应来自素材.docx");
                sp.setSolution("");
                sp.setTotalScore(0.8);
                sp.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
            }

            //8.1评分点
            try
            {
                // The SmartArt is located by an empty type and the names 图示 and 内容. Four keys of
                // animation 1 are compared: its animEffect transition and filter, and the second
                // tav values of anim0 and anim1.
                ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc,
                    6,"", new List<string>() { "图示", "内容" }, 1, 1, new List<int>() { 1 },
                    new List<string>() { "1_animEffect_transition", "1_animEffect_filter",
                        "1_anim0_tavLst_tav1_val_strVal_val","1_anim1_tavLst_tav1_val_strVal_val" }, mode: CheckPrs.CheckMode.Equal));
                sp.setDescription("第6张幻灯片中，SmartArt图形的动画应为“进入/弹跳”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setWrongInfoTemplet("当前SmartArt未设置“进入/弹跳”动画");
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var e in sp.getWrongInfo()) wrongInfo.Add(e);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
            }

            // Closed only after the last point, because every CheckPrs call above reads
            // answer_doc; it sits inside the null check since an unopened answer has nothing to
            // close.
            answer_doc.Close();

            }

            // Runs whether or not the answer file opened, so the user document is released in both
            // cases.
            user_doc.Close();
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Score, Count and
            // Style are always added. For example, if three points threw and the rest ran, data
            // holds 32 entries, Count is 32 and WrongInfo holds at least the three catch messages.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score is the unrounded double sum of the finished points' user scores.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is the constant Table for this question.
            results.Add("Style", "Table");

            return results;
        }
    }
}
