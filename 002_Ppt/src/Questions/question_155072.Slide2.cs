/*
 * Reads a presentation and reports hyperlinks, stacking order, animation settings and picture
 * animations, each public method returning its own JObject of findings. Most methods hand the XML
 * parsing to GetPrs or Common, which return flat JObjects with long composite keys. They then pick
 * out entries whose key contains a wanted tag and copy each value under that short tag. The four
 * text-animation methods share one lookup chain: the formatted lookup first, then plain shape
 * lookups for animation 1 and then 2. The methods keep no shared state and only read the document.
 */
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Ppt.Questions
{
    partial class question_155072
    {
        #region 问题1
        /// <summary>
        /// 含有超链接的文本
        /// </summary>
        public JObject mFunc_2(ref PresentationDocument doc)
        {
            JObject j = new JObject();
            // The first key containing the target phrase wins and is copied under the fixed
            // phrase, so callers get a stable key even when the document key has extra text around
            // it.
            JObject temp = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string> { "内容", "文本" }, 1, "");
            foreach (KeyValuePair<string, JToken> jPair in temp)
            { if (jPair.Key.Contains("018年汽车工业经济运行情况")) { j.Add("018年汽车工业经济运行情况", jPair.Value); break; } }
            // Fallback when the first lookup has no match: rebuild the linked text from the runs
            // of the body shape in slide 3.
            if (j["018年汽车工业经济运行情况"] == null)
            {
                var slide = Common.GetSlidePart(ref doc, 3);
                var shape = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                if (shape != null)
                {
                    // Lazy query, only run in the loop below; empty runs are skipped so they add
                    // nothing to the joined key.
                    IEnumerable<Run> ien = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Length > 0);
                    // The first run containing this word is taken as the one carrying the link
                    // whose full text is rebuilt below.
                    Run run = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Contains("运行")).FirstOrDefault();
                    string key = "";
                    string id = "";
                    string action="";
                    if (run != null)
                    {

                        var hov = run.Descendants<HyperlinkOnClick>().FirstOrDefault();
                        // A run without a click hyperlink ends the method with j still empty.
                        if (hov == null) return j;
                        id = hov.Id?.ToString();
                        action = hov.Action?.ToString();
                        // Text split over several runs is joined back by taking every run whose
                        // first click link has the same Id and Action. For example, runs "2018年汽车"
                        // and "工业经济运行情况" sharing one link give "2018年汽车工业经济运行情况". A null Id or
                        // Action on both sides also counts as equal.
                        foreach (Run r in ien)
                        {
                            var v = r.Descendants<HyperlinkOnClick>().FirstOrDefault();
                            if (v != null)
                            {
                                if (id == v.Id?.ToString())
                                {
                                  if(action == v.Action?.ToString())
                                 key += r.InnerText;
                                }
                            }

                        }
                        // Unlike the first path, the key here is the trimmed text as found in the
                        // slide, not the fixed phrase.
                        if (key.Trim().Length > 0)
                        {
                            // Link details are read from the first matching run only; all runs in
                            // the key share its Id and Action.
                            j[key.Trim()] = Common.GetHyperlink(ref doc, slide, run, "", 1);
                        }
                    }


                }
            }
            return j;
        }

        /// <summary>
        /// 含有超链接的文本（新能源）
        /// </summary>
        public JObject mFunc_2_1(ref PresentationDocument doc)
        {
            JObject j = new JObject();
            JObject temp = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string> { "内容", "文本" }, 1, "");
            // Same two-step lookup as mFunc_2, matching the new-energy phrase and the run
            // containing "新能源".
            foreach (KeyValuePair<string, JToken> jPair in temp)
            { if (jPair.Key.Contains("2018年新能源汽车销售情况")) { j.Add("2018年新能源汽车销售情况", jPair.Value); break; } }
            if (j["2018年新能源汽车销售情况"] == null)
            {
                var slide = Common.GetSlidePart(ref doc, 3);
                var shape = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                if (shape != null)
                {
                    IEnumerable<Run> ien = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Length > 0);
                    Run run = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Contains("新能源")).FirstOrDefault();
                    string key = "";
                    string id = "";
                    string action = "";
                    if (run != null)
                    {
                        var hov = run.Descendants<HyperlinkOnClick>().FirstOrDefault();
                        if (hov == null) return j;
                        id = hov.Id?.ToString();
                        action = hov.Action?.ToString();
                        foreach (Run r in ien)
                        {
                            var v = r.Descendants<HyperlinkOnClick>().FirstOrDefault();
                            if (v != null)
                            {
                                if (id == v.Id?.ToString())
                                {
                                    if (action == v.Action?.ToString())
                                        key += r.InnerText;
                                }
                            }
                        }
                        if (key.Trim().Length > 0)
                        {
                            j[key.Trim()] = Common.GetHyperlink(ref doc, slide, run, "", 1);
                        }
                    }
                }
            }
            return j;
        }
        #endregion

        #region 问题2
        public JObject mFunc_3(ref PresentationDocument doc)
        {
            JObject j = new JObject();
            Slide slide = Common.GetSlide(ref doc, 2);
            // Starts at -1 so the result is a zero-based position; it stays -1 when the slide is
            // missing or holds no shape or picture.
            int layer = -1;
            if (slide != null)
            {
                // Shape tree children are visited in document order, which is back-to-front
                // stacking order.
                foreach (OpenXmlElement element in slide.CommonSlideData.ShapeTree.Elements())
                {
                    // Matching on the end of the type name means only elements whose type name
                    // ends in Picture, Shape or GroupShape move the count; property and frame
                    // elements leave it alone.
                    if (element.GetType().ToString().EndsWith("Picture"))
                    {
                        // The first picture is counted and the scan stops, so layer is its index
                        // among the counted elements. For example, Shape, Shape, Picture gives
                        // -1+1+1+1 = 2.
                        layer++;
                        break;
                    }
                    if (element.GetType().ToString().EndsWith("Shape") || element.GetType().ToString().EndsWith("GroupShape"))
                    {
                        layer++;
                    }
                }
            }
            // When the slide has no picture, layer ends as the number of counted shapes minus one.
            j.Add("layer", layer);
            return j;
        }
        #endregion

        #region 问题8

        /// <summary>
        /// 判断幻灯片中标题内容文本框是否存在“渐变”效果
        /// </summary>
        public JObject mFunc_7(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject temp = new JObject();
            List<string> tags = new List<string>();
            // Each tag is matched as a substring of the animation keys; only the first two get a
            // false default below.
            tags.Add("animEffect_transition");    // 渐变效果
            tags.Add("animEffect_filter");         // 模糊
            tags.Add("anim0_tavLst_tav1_val_strVal_val");
            tags.Add("anim1_tavLst_tav1_val_strVal_val");

            temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
            int par_cnt = 0;
            // par_cnt stays 0 when the key is missing or not a number.
            if (temp["par_cnt"] != null) int.TryParse(temp["par_cnt"].ToString(), out par_cnt);
            // True only when par_cnt is 0 or less; then the formatted result is dropped and the
            // plain lookup for animation 1 is used.
            if ((1 - par_cnt) > 0)
            {
                temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
                // A result with one entry or none is taken as no animation found, so animation 2
                // is tried next.
                if (temp.Count <= 1)
                    temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 2 }, true);
            }

            // Tags go in list order, and for each the first matching key fills result[s], so a
            // later key with the same tag is ignored.
            foreach (string s in tags)
            {
                foreach (KeyValuePair<string, JToken> jPair in temp)
                {
                    if (jPair.Key.Contains(s)) { result[s] = jPair.Value; break; }
                }
            }
            // Missing effects show as false, so callers always find these two keys.
            if (result["animEffect_transition"] == null) { result.Add("animEffect_transition", false); }
            if (result["animEffect_filter"] == null) { result.Add("animEffect_filter", false); }
            return result;
        }
        #endregion

        #region 问题9

        /// <summary>
        /// 判断幻灯片中标题内容文本框是否存在“擦除”效果
        /// </summary>
        public JObject mFunc_8(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject temp = new JObject();
            List<string> tags = new List<string>();
            // Both tags read the first time-animation value, for the effects listed as animation 1
            // and animation 0.
            tags.Add("anim1_tavLst_tav0_val_strVal_val");     //x/y
            tags.Add("anim0_tavLst_tav0_val_strVal_val");     //x/y

            temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
            int par_cnt = 0;
            if (temp["par_cnt"] != null) int.TryParse(temp["par_cnt"].ToString(), out par_cnt);
            if ((1 - par_cnt) > 0)
            {
                temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
                if (temp.Count <= 1)
                    temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 2 }, true);
            }

            foreach (string s in tags)
            {
                foreach (KeyValuePair<string, JToken> jPair in temp)
                {
                    if (jPair.Key.Contains(s)) { result[s] = jPair.Value; break; }
                }
            }
            // These two keys are not among this method's tags, so both are always added as false,
            // giving the same output shape as mFunc_7.
            if (result["animEffect_transition"] == null) { result.Add("animEffect_transition", false); }
            if (result["animEffect_filter"] == null) { result.Add("animEffect_filter", false); }
            return result;
        }
        #endregion

        #region 问题10

        /// <summary>
        /// 判断幻灯片中标题内容文本框的动画播放顺序是否为“按字母一个一个地出现”
        /// </summary>
        public JObject mFunc_9(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject temp = new JObject();
            List<string> tags = new List<string>();
            // Only one tag is read, holding the build setting for the shape's paragraphs.
            tags.Add("bldP_bld");     // bldlvl

            temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
            int par_cnt = 0;
            if (temp["par_cnt"] != null) int.TryParse(temp["par_cnt"].ToString(), out par_cnt);
            if ((1 - par_cnt) > 0)
            {
                temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
                if (temp.Count <= 1)
                    temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 2 }, true);
            }

            foreach (string s in tags)
            {
                foreach (KeyValuePair<string, JToken> jPair in temp)
                {
                    if (jPair.Key.Contains(s)) { result[s] = jPair.Value; break; }
                }
            }

            // No default is added, so the result is empty when the build setting is absent.
            return result;
        }
        #endregion

        #region 问题11

        /// <summary>
        /// 判断 动画效果中是否存在 进入的时序动作的“自定义路径”
        /// </summary>
        public JObject mFunc_10(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject temp = new JObject();
            List<string> tags = new List<string>();
            // The node type of the timing node is returned as found; a missing key leaves the
            // result empty.
            tags.Add("cTn_nodeType");     // 自定义路径

            // Same fallback chain as the other text-animation methods, so all four read the same
            // animation data.
            temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
            int par_cnt = 0;
            if (temp["par_cnt"] != null) int.TryParse(temp["par_cnt"].ToString(), out par_cnt);
            if ((1 - par_cnt) > 0)
            {
                temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1 }, true);
                if (temp.Count <= 1)
                    temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 2 }, true);
            }

            foreach (string s in tags)
            {
                foreach (KeyValuePair<string, JToken> jPair in temp)
                {
                    if (jPair.Key.Contains(s)) { result[s] = jPair.Value; break; }
                }
            }

            return result;
        }
        #endregion

        #region 问题12
        /// <summary>
        /// 判断插入图片的动画效果是否为“进入-陀螺旋”
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public JObject mFunc_11(ref PresentationDocument doc)
        {
            JObject j = new JObject();
            JObject temp = new JObject();
            // Each key is matched as a substring, the first match copied under the short name;
            // missing keys are simply absent.
            List<string> keys = new List<string>() { "cTn_presetID", "animEffect_transition", "cTn_presetClass", "animRot0_cBhvr_cTn_stCondLst_cond_delay" };
            // The arguments 0, 0, 12192000, 6858000 match the origin and size in EMU of a standard
            // 16:9 slide; animations 1 to 6 are asked for.
            temp = GetPrs.GetPictureAnimations(ref doc, 2, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1, 2, 3, 4, 5, 6 });
            // Writes the raw lookup result to the console before filtering.
            Console.WriteLine(temp);
            foreach (string s in keys)
            {
                foreach (KeyValuePair<string, JToken> jPair in temp)
                {
                    if (jPair.Key.Contains(s)) { j[s] = jPair.Value; break; }
                }
            }
            return j;
        }
        #endregion

        /// <summary>
        /// 判断插入的图片是否存在动画
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public JObject mFunc_13(ref PresentationDocument doc)
        {
            JObject j = new JObject();
            JObject temp = new JObject();

            temp = GetPrs.GetShapeAnimations(ref doc, 2, "", "", new List<string> { "内容" }, 1, 1, new List<int> { 1 }, true);

            // Only the picture lookup for animation 1 decides the answer.
            JObject temp2 = GetPrs.GetPictureAnimations(ref doc, 2, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });

            // More than one entry means an animation was found; one entry or none gives false.
            if (temp2.Count > 1)
                j.Add("values", true);
            else
                j.Add("values", false);


            return j;
        }

    }
}
