/*
 * Grades a PowerPoint exercise by opening a submitted presentation and a reference presentation
 * and running 39 separate score points against them. The points cover slide size, colour scheme,
 * an inserted title slide, title and subtitle formatting, slide layouts, pictures with their size,
 * position and animation, text animations, a table, and slide transitions. Check opens both
 * documents through Common.Open. For each point it builds a ScorePoint from a CheckPrs comparison,
 * sets its weight and messages, and folds its result, score and wrong-answer strings into shared
 * instance fields. Where no standard CheckPrs helper fits, a local GetPrs.GetPropertiesDelegate
 * extracts or normalises values first and is handed to CheckPrs.CheckOpenXmlElementProperties
 * together with both documents. Both documents are then closed and the collected state is packed
 * into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


namespace Ppt.Questions
{
    /// <summary>
    /// Each instance holds the running state for one grading pass. Check should be called at most
    /// once per instance: the fields below are never cleared, and the JObject.Add calls at the end
    /// throw when a property such as "Score" is already present.
    /// </summary>
    class question_155591
    {
        /// <summary>
        /// Sum of getUserScore over every point that finished without an exception. The weights set
        /// in Check add up to 15 across all 39 points, so that is the highest total a full run can
        /// reach.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Reply object, filled only at the end of Check after both documents have been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per completed score point, in run order. Its Count becomes the reply's
        /// Count, so a point that throws is missing from both this array and the count.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open for both documents, so errors from either open land here.
        /// It is reported as OpenDocErrors only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of strings: every point's wrong-answer texts, plus one message for each point
        /// that threw, tagged with that point's id. It is reported as WrongInfo.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Names handed to Common.Open along with each folder path. Submission and reference share
        /// the same name, so only the folder passed to Check tells them apart.
        /// </summary>
        private const string user_file = "ys.pptx";
        private const string answer_file = "ys.pptx";

        /// <summary>
        /// Open handles for the two presentations. They stay null if opening fails or is skipped,
        /// and they are closed and set back to null before Check returns.
        /// </summary>
        private PresentationDocument user_doc = null;
        private PresentationDocument answer_doc = null;

        /// <summary>
        /// Returns a constant and reads no state, so it can be called at any time, before or after
        /// Check.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the full grading pass and returns the reply. Because &amp;&amp; short-circuits, the
        /// answer document is opened only after the user document opened. If either open fails,
        /// every score point is skipped and the reply carries Score 0 and Count 0, plus whatever
        /// Common.Open put into OpenDocErrors.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            /*
             * 文件准备
             */
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors)
                && Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
            { 
            /*
             * 逐项检查
             */
            //检测点1.1 
            GetPrs.GetPropertiesDelegate Get1 = delegate(ref PresentationDocument doc)
            {
                // Reads the slide size type of whichever presentation it is given. The same
                // delegate is passed along with both documents, so the user's value is judged
                // against the one the answer deck produces.
                JObject data = new JObject();
                // Type is an optional attribute. When it is absent the key is left out rather than
                // written as null, and the object comes back empty. SlideSize itself is
                // dereferenced directly, so an exception here surfaces when the check invokes this
                // delegate inside the try below and is recorded as a 1.1 message.
                if (doc.PresentationPart.Presentation.SlideSize.Type != null)
                {
                    // The attribute is stored in its text form, so the comparison works on strings
                    // rather than on enum values.
                    data.Add("sldSz_type", doc.PresentationPart.Presentation.SlideSize.Type.ToString());
                }

                return data;
            };
                      

            // Each point sits in its own try. An exception inside one point only adds a message
            // and forfeits that point; all later points still run.
            try
            {
                // The comparison runs as the constructor argument. If it throws, control jumps to
                // the catch before anything for this point reaches result, totalScore or the
                // point's own wrong-answer list.
                ScorePoint SP = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get1));
                SP.setDescription("ys.pptx中，应设置幻灯片大小为“35毫米幻灯片”，并“确保适合”");
                SP.setSolution("");
                // The weight for this point. Weights are set per point, and the figures in this
                // method total 15.
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前幻灯片大小未设置为“35毫米幻灯片”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // The order of these three steps is the same in every point: the result entry,
                // then the score, then the wrong-answer strings.
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                // Strings are copied one at a time so that wrongInfo stays a single flat array
                // across all points, rather than an array of arrays.
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                // The point id inside the message is the only link back to the failing block,
                // because a point that throws leaves no entry in result.
                wrongInfo.Add("评分点1.1异常!("+ex.Message+")");
            }

            //检测点1.2
            try
            {
                // Reads slide 1's colour scheme under the key "1_clrScheme_name". The leading
                // number in the keys in this method matches the slide number given to the call, as
                // "2_sp" does for slide 2 and "3_sp" for slide 3.
                ScorePoint SP = new ScorePoint("1.2", CheckPrs.CheckColorScheme(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_clrScheme_name" },
                    CheckPrs.CheckMode.Has));
                SP.setDescription("ys.pptx中，整个演示文稿应应用一种适当的设计模板");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前演示文稿未应用一种模板");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
            }

            //检测点2.1 
            GetPrs.GetPropertiesDelegate Get2 = delegate(ref PresentationDocument doc)
            {
                // Checks the insertion position indirectly. Once a new slide is put in front, the
                // slide carrying the quoted news text moves to position 2, so slide 1's layout is
                // collected only when slide 2 holds that text. Example: a deck whose slide 2
                // contains the phrase yields slide 1's layout; a deck with nothing inserted keeps
                // the text at position 1, so slide 2 lacks it and the result is empty.
                JObject data = new JObject();
                string slideText = "";
                // Asks for the slide at position 2. When no slide part comes back, the empty
                // object is returned at once and no layout is compared.
                SlidePart sp = Common.GetSlidePart(ref doc, 2);
                if (sp == null)
                {
                    return data;
                }
                // The ?. covers a part with no loaded Slide. InnerText concatenates the text of
                // all descendants, so the phrase is found even when it is split across several
                // runs or shapes.
                slideText = sp.Slide?.InnerText;
                if (slideText != null && slideText.Contains("北京时间7月12日凌晨"))
                {
                    // The answer deck passes through the same text gate. Both sides must contain
                    // the phrase on slide 2 before their slide 1 layouts can be compared.
                    data = GetPrs.GetSlideLayout(ref doc, new List<int> {1}, false);
                }

                return data;
            };


            try
            {
                ScorePoint SP = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get2));
                SP.setDescription("ys.pptx中，第一张幻灯片前应插入一张版式为“标题幻灯片”的新幻灯片");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前未在最前面插入1张版式为“标题幻灯片”的新幻灯片");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
            }

            //检测点2.2
            try
            {
                // Points 2.2 to 2.5 pass identical shape-lookup arguments for slide 1, so all four
                // read the same title shape and differ only in the requested key; keep these
                // arguments in step when editing. "1_sp" asks for the shape as a whole, which
                // carries the title text.
                ScorePoint SP = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" },
                    1, new List<string> { "1_sp" }));
                SP.setDescription("ys.pptx中，主标题应为“神奇的章鱼保罗”");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前主标题设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
            }

            //检测点2.3
            try
            {
                // The key follows the XML path from the shape: text body, paragraph 0, run 0, run
                // properties, East Asian typeface. Only the first run of the first paragraph is
                // examined, so a font applied to later runs alone is not seen.
                ScorePoint SP = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" }));
                SP.setDescription("ys.pptx中，主标题“神奇的章鱼保罗”字体应设置为黑体");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前主标题字体设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
            }

            //检测点2.4
            try
            {
                // In run properties, sz is stored in hundredths of a point, so the 48-point size
                // in the description appears as 4800 in the file.
                ScorePoint SP = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }));
                SP.setDescription("ys.pptx中，主标题“神奇的章鱼保罗”字号应设置为48磅");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前主标题字号设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
            }

            //检测点2.5
            try
            {
                // Reaches the RGB hex value of a solid fill on the first run. A colour stored in
                // another form sits under a different element than srgbClr.
                ScorePoint SP = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }));
                SP.setDescription("ys.pptx中，主标题“神奇的章鱼保罗”字体颜色应设置为蓝色（标准色）");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前主标题字体颜色设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
            }

            //检测点2.6
            try
            {
                // Points 2.6 to 2.9 repeat the four title checks against the subTitle placeholder,
                // again with lookup arguments shared across all four.
                ScorePoint SP = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" },
                    1, new List<string> { "1_sp" }));
                SP.setDescription("ys.pptx中，副标题应为“8次预测全部正确”");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前副标题设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
            }

            //检测点2.7
            try
            {
                ScorePoint SP = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" }));
                SP.setDescription("ys.pptx中，副标题“8次预测全部正确”的字体应设置为宋体");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前副标题字体设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
            }

            //检测点2.8
            try
            {
                ScorePoint SP = new ScorePoint("2.8", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }));
                SP.setDescription("ys.pptx中，副标题“8次预测全部正确”的字号应设置为32磅");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前副标题字号设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
            }

            //检测点2.9
            try
            {
                ScorePoint SP = new ScorePoint("2.9", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" },
                    1, new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }));
                SP.setDescription("ys.pptx中，副标题“8次预测全部正确”的字体颜色应设置为红色（标准色）");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前副标题字体颜色设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
            }

                //检测点3.1
            try
            {
                // Compares slide 2's layout between the two decks. The same false flag is passed
                // in every layout comparison in this method (2.1, 3.1, 4.1.1 and 5.1).
                ScorePoint SP = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 2 }, false));
                SP.setDescription("ys.pptx中，第二张幻灯片的版式应调整为“图片与标题”");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第二张幻灯片的版式未设置为“图片与标题”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
            }

            //检测点3.2
            try
            {
                // On slide 2 the title placeholder type is "title", not the "ctrTitle" used on the
                // title slide.
                ScorePoint SP = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题" },
                    1, new List<string> { "2_sp" }));
                SP.setDescription("ys.pptx中，标题应为“西班牙队夺冠”");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前标题内容设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
            }

            //检测点3.3
            try
            {
                // Slide 2's picture is located by slide number and four numeric arguments. The
                // same five values recur in Get3 and in 3.7, and all three must agree to look at
                // the same picture.
                ScorePoint SP = new ScorePoint("3.3", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 2, 0, 0, 7315200, 6858000, new List<string> { "image_hash" }));
                SP.setDescription("ys.pptx中，应在左侧的内容区插入考生文件夹下的图片文件“图片1.png”");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前左侧栏未插入图片“图片1.png”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.3异常"+ex.Message);
            }

            //检测点3.4
            GetPrs.GetPropertiesDelegate Get3 = delegate (ref PresentationDocument doc)
            {
                // Converts the picture's width, height and x offset from EMU to centimetres at
                // 360000 EMU per centimetre, rounded to one decimal, so a slightly off drag still
                // matches. Example: a cy of 2882000 gives 8.0055, which rounds to 8.0, the same as
                // an exact 2880000; 3600000 gives 10.0 and 1080000 gives 3.0.
                JObject data = new JObject();
                foreach (KeyValuePair<string, JToken> kvp in
                    GetPrs.GetPicturePropertiesInSlide(ref doc,2,0,0,7315200,6858000,
                    new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy", "pic_spPr_xfrm_off_x" }))
                {
                    // double.Parse uses the current culture and throws on a non-numeric value.
                    // That exception escapes the delegate and is caught by whichever point's try
                    // is running. Math.Round with no mode rounds exact midpoints to the even
                    // digit.
                    double temp = Math.Round(double.Parse(kvp.Value.ToString()) / 360000, 1);
                    data.Add(kvp.Key, temp);
                }
                return data;
            };
            try
            {
                ScorePoint SP = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get3,new List<string> { "pic_spPr_xfrm_ext_cy" }));
                SP.setDescription("ys.pptx中，图片的高度应为8厘米");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前图片高度未设置为8厘米");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.4异常" + ex.Message);
            }

            //检测点3.5
            try
            {
                // Reuses Get3, so the picture is read and converted again rather than cached from
                // 3.4.
                ScorePoint SP = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get3, new List<string> { "pic_spPr_xfrm_ext_cx" }));
                SP.setDescription("ys.pptx中，图片的宽度应为10厘米");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前图片宽度未设置为10厘米");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.5异常" + ex.Message);
            }

            //检测点3.6
            try
            {
                // off x is the distance of the picture's left edge from the slide's left edge,
                // which is the horizontal position measured from the top-left corner.
                ScorePoint SP = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get3, new List<string> { "pic_spPr_xfrm_off_x" }));
                SP.setDescription("ys.pptx中，图片水平位置应为“3厘米”（相对于左上角）");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前图片水平位置未设置为“3厘米”（相对于左上角）");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.6异常" + ex.Message);
            }

            //检测点3.7
            try
            {
                // Uses the same picture arguments as 3.3. The keys read presetID and presetClass
                // of the first cTn timing node, leaving out presetSubtype, so the animation
                // direction is not scored on this slide.
                ScorePoint SP = new ScorePoint("3.7", CheckPrs.CheckPictureAnimationsInSlideR(
                    ref user_doc, ref answer_doc, 2, 0,0,7315200,6858000,1, 1,new List<int> { 1 },
                    new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                SP.setDescription("ys.pptx中，图片动画应设置为“进入/盒状”");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前图片的动画未设置正确");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.7异常!("+ex.Message+")");
            }

            //检测点3.8
            try
            {
                // Finds the body placeholder on slide 2 with the name list {"文本","内容"} and scores
                // only its first animation's presetID and presetClass.
                ScorePoint SP = new ScorePoint("3.8", CheckPrs.CheckShapeAnimationsInSlideR(
                    ref user_doc, ref answer_doc, 2, "","body",new List<string>{"文本","内容"}, 1,
                    1,new List<int>{1},
                    new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                SP.setDescription("ys.pptx中，文本动画应设置为“进入/阶梯状”");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前文本动画未设置为“进入/阶梯状”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
            }

            //检测点4.1.1
            try
            {
                // Compares slide 3's layout in the same way as 3.1.
                ScorePoint SP = new ScorePoint("4.1.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 3 }, false));
                SP.setDescription("ys.pptx中，第三张幻灯片的版式应调整为两栏内容");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第三张幻灯片的版式未设置为“两栏内容”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.1.1异常!(" + ex.Message + ")");
            }

            //检测点4.1.2 
            GetPrs.GetPropertiesDelegate Get4 = delegate (ref PresentationDocument doc)
            {
                // Reads the whole title shape on slide 3 and trims each value, so spaces or line
                // breaks left over from moving the paragraph do not count as a mismatch.
                JObject data = new JObject();
                foreach (KeyValuePair<string, JToken> kvp in
                    GetPrs.GetShapeProperties(ref doc,new List<int> {3},"", "title", new List<string> { "标题" }, 1,
                    new List<string>{"3_sp"}))
                {
                    // ToString turns each token into text before Trim. A nested object therefore
                    // becomes its JSON text, not a JObject.
                    data.Add(kvp.Key, kvp.Value.ToString().Trim());
                }

                return data;
            };
            try
            {
                ScorePoint SP = new ScorePoint("4.1.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get4));
                SP.setDescription("ys.pptx中，应将文本区的第二段文字移至标题区域");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前未将文本区第二段文字移动至标题区域");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.1.2异常!(" + ex.Message + ")");
            }

            //检测点4.1.3
            try
            {
                // Only paragraph 0 of the title is checked for algn. A second paragraph left in
                // the title keeps its own alignment and is not examined.
                ScorePoint SP = new ScorePoint("4.1.3", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题" },
                    1, new List<string> { "3_sp_txBody_p0_pPr_algn" }));
                SP.setDescription("ys.pptx中，标题区域的文字应设置居中对齐");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前标题区域文字未设置为居中对齐");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.1.3异常!(" + ex.Message + ")");
            }

            //检测点4.2.1
            try
            {
                // Slide 3's picture uses different numeric arguments from slide 2's. Get42, 4.3.2
                // and 4.3.3 repeat them exactly.
                ScorePoint SP = new ScorePoint("4.2.1", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, new List<string> { "image_hash" }));
                SP.setDescription("ys.pptx中，应将考生文件夹下的图片文件“图片2.png”插入到幻灯片右侧的内容区");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前右侧栏未插入图片“图片2.png”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.2.1异常" + ex.Message);
            }

            //检测点4.2.2
            GetPrs.GetPropertiesDelegate Get42 = delegate (ref PresentationDocument doc)
            {
                // Like Get3, but it also returns the aspect-lock flag and converts only the
                // height.
                JObject data = new JObject();
                foreach (KeyValuePair<string, JToken> kvp in
                    GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 3657600, 0, 12192000, 6858000,
                    new List<string> { "pic_spPr_xfrm_ext_cy", "pic_nvPicPr_cNvPicPr_picLocks_noChangeAspect" }))
                {
                    // The branch is chosen by a key substring. The lock flag is not a length, so
                    // it is copied as is; double.Parse would fail on it. Any other key requested
                    // here goes through the centimetre conversion, for example a cy of 2592000
                    // gives 7.2.
                    if (kvp.Key.Contains("noChangeAspect"))
                    {
                        data.Add(kvp.Key, kvp.Value);
                    }
                    else
                    {
                        double temp = Math.Round(double.Parse(kvp.Value.ToString()) / 360000, 1);
                        data.Add(kvp.Key, temp);
                    }
                }
                return data;
            };
            try
            {
                ScorePoint SP = new ScorePoint("4.2.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get42, new List<string> { "pic_spPr_xfrm_ext_cy" }));
                SP.setDescription("ys.pptx中，图片的高度应为7.2厘米");
                SP.setSolution("");
                SP.setTotalScore(0.3);
                SP.setWrongInfoTemplet("当前图片高度未设置为7.2厘米");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.2.2异常" + ex.Message);
            }

            //检测点4.2.3
            try
            {
                ScorePoint SP = new ScorePoint("4.2.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get42, new List<string> { "pic_nvPicPr_cNvPicPr_picLocks_noChangeAspect" }));
                SP.setDescription("ys.pptx中，图片应设置锁定纵横比");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前图片未设置锁定纵横比");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.2.3异常" + ex.Message);
            }

            //检测点4.3.1
            try
            {
                // Same text-animation lookup as 3.8, applied to slide 3's body placeholder.
                ScorePoint SP = new ScorePoint("4.3.1", CheckPrs.CheckShapeAnimationsInSlideR(
                    ref user_doc, ref answer_doc, 3, "", "body", new List<string> { "文本","内容" }, 1,
                    1, new List<int> {1},
                    new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                SP.setDescription("ys.pptx中，文本动画应设置为“进入/劈裂”");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前文本动画未设置为“进入/劈裂”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.3.1异常!(" + ex.Message + ")");
            }

            //检测点4.3.2
            try
            {
                // Scores the picture's entrance effect alone. 4.3.3 lists the same two keys plus
                // presetSubtype, so the direction point also depends on the effect keys matching.
                ScorePoint SP = new ScorePoint("4.3.2", CheckPrs.CheckPictureAnimationsInSlideR(
                    ref user_doc, ref answer_doc, 3, 3657600,0,12192000,6858000, 1, 1, new List<int> {1},
                    new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }));
                SP.setDescription("ys.pptx中，图片动画应设置为“进入/飞入”");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前图片的动画未设置正确");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.3.2异常!(" + ex.Message + ")");
            }

            //检测点4.3.3
            try
            {
                ScorePoint SP = new ScorePoint("4.3.3", CheckPrs.CheckPictureAnimationsInSlideR(
                    ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int> { 1 },
                    new List<string> { "1_cTn_presetID", "1_cTn_presetClass", "1_cTn_presetSubtype" }));
                SP.setDescription("ys.pptx中，图片动画的方向应设置为自右侧");
                SP.setSolution("");
                SP.setTotalScore(0.5);
                SP.setWrongInfoTemplet("当前图片的动画方向未设置正确");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点4.3.3异常!(" + ex.Message + ")");
            }

            //检测点5.1
            try
            {
                // Compares slide 4's layout; it must match the answer deck's layout for that
                // slide.
                ScorePoint SP = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, false));
                SP.setDescription("ys.pptx中，第四张幻灯片的版式应改为“空白”");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第四张幻灯片的版式未设置为“空白”");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
            }

            //检测点5.2 
            GetPrs.GetPropertiesDelegate Get51 = delegate (ref PresentationDocument doc)
            {
                // Turns the table style into a yes or no. "tblPr_tableStyleId" is set to true only
                // when a style id exists and differs from one fixed GUID; otherwise the object is
                // empty. If the answer deck also yields true, any such style on the user's table
                // matches, without needing the answer's exact style.
                JObject data = new JObject();
                // Reads table 1 on slide 4. A missing key makes the JObject indexer return null,
                // and the first test catches that before ToString is called.
                JObject temp_data = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_tableStyleId" });
                if (temp_data["tblPr_tableStyleId"] != null && temp_data["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                {
                    data.Add("tblPr_tableStyleId", true);
                }
                return data;
            };


            try
            {
                ScorePoint SP = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, Get51));
                SP.setDescription("ys.pptx中，应为幻灯片中的表格套用一种合适的样式");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前表格未设置一种样式");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点5.2异常" + ex.Message);
            }

            //检测点5.3
            try
            {
                // Asks for algn on paragraph 0 of every cell index pair from 1_1 to 9_3, which is
                // 27 keys in all. A cell whose first paragraph is not centred fails the point,
                // while later paragraphs in a cell are not looked at.
                ScorePoint SP = new ScorePoint("5.3", CheckPrs.CheckTablePropertiesInSlide(
                    ref user_doc, ref answer_doc, 4, "", 0, 0, 12192000, 6858000, 1, new List<string> 
                    { "1_1tc_txBody_p0_pPr_algn","1_2tc_txBody_p0_pPr_algn","1_3tc_txBody_p0_pPr_algn",
                      "2_1tc_txBody_p0_pPr_algn","2_2tc_txBody_p0_pPr_algn","2_3tc_txBody_p0_pPr_algn",
                      "3_1tc_txBody_p0_pPr_algn","3_2tc_txBody_p0_pPr_algn","3_3tc_txBody_p0_pPr_algn",
                      "4_1tc_txBody_p0_pPr_algn","4_2tc_txBody_p0_pPr_algn","4_3tc_txBody_p0_pPr_algn",
                      "5_1tc_txBody_p0_pPr_algn","5_2tc_txBody_p0_pPr_algn","5_3tc_txBody_p0_pPr_algn",
                      "6_1tc_txBody_p0_pPr_algn","6_2tc_txBody_p0_pPr_algn","6_3tc_txBody_p0_pPr_algn",
                      "7_1tc_txBody_p0_pPr_algn","7_2tc_txBody_p0_pPr_algn","7_3tc_txBody_p0_pPr_algn",
                      "8_1tc_txBody_p0_pPr_algn","8_2tc_txBody_p0_pPr_algn","8_3tc_txBody_p0_pPr_algn",
                      "9_1tc_txBody_p0_pPr_algn","9_2tc_txBody_p0_pPr_algn","9_3tc_txBody_p0_pPr_algn"}));
                SP.setDescription("ys.pptx中，应设置表格中所有单元格的对齐方式为居中对齐");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前未将所有单元格的对齐方式设置为居中对齐");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点5.3异常" + ex.Message);
            }

            //检测点6.1
            try
            {
                // Transitions are checked in pairs for each slide. The first point of a pair reads
                // key "n" for slide n; the second reads "n" and "n_dir", so the direction point
                // includes the effect key as well.
                ScorePoint SP = new ScorePoint("6.1", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 1 },
                    new List<string> { "1" }));
                    
                SP.setDescription("ys.pptx中，第一张幻灯片的切换效果应设置为抽出");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第一张幻灯片的切换效果设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
            }

            //检测点6.2
            try
            {
                // The "1_dir" key adds the direction of slide 1's transition to the effect key
                // checked in 6.1.
                ScorePoint SP = new ScorePoint("6.2", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 1 },
                    new List<string> { "1", "1_dir" }));

                SP.setDescription("ys.pptx中，第一张幻灯片的切换方式应为从左下部");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第一张幻灯片的切换方式设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
            }

            //检测点6.3
            try
            {
                // Points 6.3 to 6.8 repeat the pattern of 6.1 and 6.2 for slides 2, 3 and 4, with
                // the slide number changed in both the list and the keys.
                ScorePoint SP = new ScorePoint("6.3", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 2 },
                    new List<string> { "2" }));

                SP.setDescription("ys.pptx中，第二张幻灯片的切换效果应设置为抽出");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第二张幻灯片的切换效果设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
            }

            //检测点6.4
            try
            {
                ScorePoint SP = new ScorePoint("6.4", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 2 },
                    new List<string> { "2", "2_dir" }));

                SP.setDescription("ys.pptx中，第二张幻灯片的切换方式应为从左下部");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第二张幻灯片的切换方式设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
            }

            //检测点6.5
            try
            {
                ScorePoint SP = new ScorePoint("6.5", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 3 },
                    new List<string> { "3" }));

                SP.setDescription("ys.pptx中，第三张幻灯片的切换效果应设置为抽出");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第三张幻灯片的切换效果设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
            }

            //检测点6.6
            try
            {
                ScorePoint SP = new ScorePoint("6.6", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 3 },
                    new List<string> { "3", "3_dir" }));

                SP.setDescription("ys.pptx中，第三张幻灯片的切换方式应为从左下部");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第三张幻灯片的切换方式设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
            }

            //检测点6.7
            try
            {
                ScorePoint SP = new ScorePoint("6.7", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 4 },
                    new List<string> { "4" }));

                SP.setDescription("ys.pptx中，第四张幻灯片的切换效果应设置为抽出");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第四张幻灯片的切换效果设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
            }

            //检测点6.8
            try
            {
                ScorePoint SP = new ScorePoint("6.8", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 4 },
                    new List<string> { "4", "4_dir" }));

                SP.setDescription("ys.pptx中，第四张幻灯片的切换方式应为从左下部");
                SP.setSolution("");
                SP.setTotalScore(0.4);
                SP.setWrongInfoTemplet("当前第四张幻灯片的切换方式设置错误");
                SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(SP.getResult());
                totalScore += SP.getUserScore();
                foreach (String wrong in SP.getWrongInfo())
                    wrongInfo.Add(wrong);
            }
            catch (Exception ex)
            {
                wrongInfo.Add("评分点6.8异常!(" + ex.Message + ")");
            }
            }

            // Runs whether or not opening succeeded. The null checks cover a document that was
            // never opened, for example when the user file opens but the answer file fails and
            // only user_doc needs closing.
            if (answer_doc != null)
            {
                answer_doc.Close();
                // Clearing the reference means a later look at these fields does not find a closed
                // document.
                answer_doc = null;
            }
            if (user_doc != null)
            {
                user_doc.Close();
                user_doc = null;
            }

            //6. 处理返回结果
            if (result.HasValues)
            {
                // Data, OpenDocErrors and WrongInfo are added only when there is something to
                // report, so a caller has to allow for each one being absent.
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);//给出给分依据

            // Score, Count and Style are written on every path, including one where opening failed
            // and no point ran.
            results.Add("Score", totalScore);
            // Count is the number of points that completed, up to 39. Example: if 2.3 throws,
            // Count is 38 and the highest reachable Score drops from 15 to 14.7.
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
