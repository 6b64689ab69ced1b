/*
 * Checks slides of a presentation and records what it finds. Each method takes the open document
 * and returns a JObject: a found property is usually marked true or has its value copied from the
 * GetPrs or Common helpers, and a missing property usually leaves its key out. Most animation
 * checks follow one pattern. They fetch a flat JObject of animation attributes and keep, for each
 * name in a checklist, the value of the first returned key that contains that name as a substring.
 * Some checks first try GetShapeAnimationsInFormat and fall back to another helper when its
 * par_cnt is below 1. J17 depends on the shared openDocErrors array rather than on the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;

namespace Ppt.Questions
{
    partial class question_155072
    {
        JObject results = new JObject();
        JArray data = new JArray();
        /// <summary>
        /// J17 reads this shared array, and any entry in it makes J17 report failure.
        /// </summary>
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        #region//单位自定义区域


        //检查文档是否能正常打开
        private JObject J17(ref PresentationDocument doc)
        {
            // Returns an empty object when openDocErrors holds any entry, so a caller sees the
            // "true" key missing, not a false value.
            JObject result = new JObject();

            //添加OpenDoc检查结果
            if (!openDocErrors.HasValues)
            {
                result.Add("true", true);
            }

            return result;
        }

        //检查幻灯片数量是否为6
        private JObject J20(ref PresentationDocument doc) {
            JObject result = new JObject();
            // Every entry from GetSlideCount is parsed with int.Parse, so a non-numeric value
            // throws instead of failing the check.
            var retdatas = GetPrs.GetSlideCount(ref doc);
            foreach (KeyValuePair<string, JToken> retdata in retdatas)
            {
                if (int.Parse(retdata.Value.ToString()) == 6)
                {
                    // JObject.Add throws if "count" already exists, so this succeeds only while at
                    // most one entry equals 6.
                    result.Add("count", true);
                }
            }
            return result;
        }

        //检查各幻灯片页脚
        private JObject J28(ref PresentationDocument doc) {
            JObject result = new JObject();
            // Asks for the footer shapes of slides 1 to 6 and names one key per slide in the last
            // list.
            IEnumerable<KeyValuePair<string, JToken>> retdatas = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6 }, "", "ftr", null, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp" });
            foreach (KeyValuePair<string, JToken> retdata in retdatas)
            {
                // Each returned value, not its key, becomes a result key set to true, so equal
                // values collapse into one key.
                result[retdata.Value.ToString()] = true;
            }
            return result;
        }

        //检查页脚文字颜色
        private JObject J29(ref PresentationDocument doc) {
            JObject result = new JObject();
            JObject ret1 = GetPrs.GetTitleStyle(ref doc);
            // Reads the footer shape's attributes from the slide master. Its result is checked
            // before any slide is looked at.
            JObject ret2 = GetPrs.GetShapePropertiesInSlideMaster(ref doc, null, "", "ftr", new List<string>() { "页脚" }, 1, null);
            if (ret2["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_srgbClr_val"] != null)//判断第一个slideMaster是否符合
            {
                // The srgbClr value found on the master is stored under a key named schemeClr.
                // This is the same key the per-slide branch writes, so callers read one key either
                // way.
                result.Add("ftr_lvl1pPr_defRPr_solidFill_schemeClr_val", ret2["sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_srgbClr_val"]);
            }
            if (!result.HasValues)//如果各页脚颜色都是FFC000就认为是正确的
            {
                // The fallback runs only when the master gave no colour. It reads the first run's
                // srgbClr of the footer on slides 2 to 6, and slide 1 is not included.
                var retdatas = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2, 3, 4, 5, 6 }, "", "ftr", null, 1, new List<string>() { "2_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "3_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "4_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "5_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "6_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" });
                foreach (KeyValuePair<string, JToken> retdata in retdatas)
                {
                    // The key holds "FFC000" while every value matches and becomes false at the
                    // first mismatch. For example, FFC000, FFC000, 00B050 ends as false and stops
                    // the loop. No returned values leave the result empty.
                    if (retdata.Value.ToString() == "FFC000")
                    {
                        result["ftr_lvl1pPr_defRPr_solidFill_schemeClr_val"] = "FFC000";
                    }
                    else
                    {
                        result["ftr_lvl1pPr_defRPr_solidFill_schemeClr_val"] = false;
                        break;
                    }
                }

            }
            return result;
        }

        //检查图片动画
        private JObject J33(ref PresentationDocument doc) {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("animEffect_filter");
            checklist.Add("animEffect_transition");
            checklist.Add("cTn_presetClass");
            checklist.Add("animRot0_cBhvr_cTn_stCondLst_cond_delay");
            // Same query as J34, so both methods read the same picture animation data on slide 3.
            rets = GetPrs.GetPictureAnimations(ref doc, 3, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3 });//获取第3张幻灯片图片的动画参数
            // For each checklist name, the first returned key containing it wins, so the order of
            // rets decides which picture's value is kept. A name with no matching key is left out
            // of the result.
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    // This is a substring test. "cTn_presetClass" matches any longer key that
                    // embeds it, such as one prefixed with a picture or node name.
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //检查图片动画
        private JObject J34(ref PresentationDocument doc) {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("cTn_nodeType");
            // Only the node type is kept here. It is taken from the same picture animation set
            // that J33 reads.
            rets = GetPrs.GetPictureAnimations(ref doc, 3, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3 });//获取第3张幻灯片图片的动画参数
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //检查文字动画
        //核查方法：①判断文字是否出现（查看第三张文字是否存在第一、第二个段落）
        private JObject J36(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject tempValues = new JObject();
            // Uses slide 3. A missing slide or missing text shape returns an empty object.
            Slide slide0 = Common.GetSlide(ref doc, 3);
            if (slide0 != null)
            {
                Shape sp = Common.GetShape(slide0, "", "", new List<string>() { "文本", "内容"});
                if (sp != null)
                {
                    // Splits the shape's whole text on the Chinese full stop and marks each
                    // trimmed piece true. For example, "A。B" gives keys "A" and "B", and repeated
                    // sentences collapse into one key.
                    foreach (string pr in sp.InnerText.Trim().Split('。'))
                    {
                            result[pr.Trim()] = true;
                    }
                    // Flattens the shape's attributes into tempValues under path-style keys such
                    // as sp_spPr_xfrm_off_x, which the position checks below read.
                    Common.GetAllAttributes(sp, sp.LocalName, ref tempValues);
                    if (tempValues["sp_spPr_xfrm_off_x"] != null)   //在当前幻灯片获取位置
                    {
                        // int.Parse throws on a non-integer offset. An offset of 3500000 passes
                        // and 4000000 does not, because the test is strictly less than.
                        if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)  //判断横坐标小于4000000
                        {
                            result.Add("sp_spPr_xfrm_off_x", true);
                        }
                    }
                    else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)   //继承版式占位符获取位置
                    {
                        // With no own transform, the shape takes its position from the layout
                        // placeholder whose index string equals the slide shape's ph_idx. The
                        // first such layout shape is used.
                        Shape sp1 = slide0.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sh => sh.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                        if (sp1 != null)
                        {
                            // Clearing the slide shape's attributes first ensures the offset
                            // tested next comes only from the layout shape.
                            tempValues.RemoveAll();
                            Common.GetAllAttributes(sp1, sp1.LocalName, ref tempValues);
                            if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)  //判断横坐标小于4000000
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                    }
                    
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the helper's result unchanged: the first run's font size of the slide 3 shape
        /// found with the given text.
        /// </summary>
        private JObject J37(ref PresentationDocument doc) {
            new JObject();
            return GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "我国汽车工业总", "", null, 1, new List<string>() { "3_sp_txBody_p0_r0_rPr_sz" });
        }

        private JObject J38(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("animEffect_transition");
            checklist.Add("animEffect_filter");
            // The first attempt uses the format-aware helper on slide 3. Its par_cnt value decides
            // whether a fallback query is needed.
            rets = GetPrs.GetShapeAnimationsInFormat(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题" }, 1, 1, new List<int>() { 1 }, true);
            int count = 0;
            if (rets["par_cnt"] != null)
            {
                // TryParse leaves count at 0 when par_cnt is not an integer, so an unparsable
                // value takes the fallback path.
                int.TryParse(rets["par_cnt"].ToString(), out count);
            }
            // True when count is below 1, meaning par_cnt was missing, zero, negative or
            // unparsable. Any count of 1 or more keeps the first result.
            if (1 - count > 0)
            {
                rets = GetPrs.GetShapeAnimations(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题","内容" }, 1, 1, new List<int>() { 1 }, true);
                // A fallback result with at most one entry is treated as no animation, so the
                // query is repeated with list {2} instead of {1}.
                if (rets.Count <= 1)
                {
                    rets = GetPrs.GetShapeAnimations(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题","内容" }, 1, 1, new List<int>() { 2 }, true);
                }
            }
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            // Defaulting both keys to false ensures callers always find them, unlike the keys of
            // J39.
            if (result["animEffect_transition"] == null)
            {
                result.Add("animEffect_transition", false);
            }
            if (result["animEffect_filter"] == null)
            {
                result.Add("animEffect_filter", false);
            }
            return result;
        }

        private JObject J39(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("cTn_nodeType");
            // Same lookup and fallback as J38, but only the node type is kept and no default is
            // added when it is missing.
            rets = GetPrs.GetShapeAnimationsInFormat(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题" }, 1, 1, new List<int>() { 1 }, true);
            int count = 0;
            if (rets["par_cnt"] != null)
            {
                int.TryParse(rets["par_cnt"].ToString(), out count);
            }
            if (1 - count > 0)
            {
                rets = GetPrs.GetShapeAnimations(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题", "内容" }, 1, 1, new List<int>() { 1 }, true);
                if (rets.Count <= 1)
                {
                    rets = GetPrs.GetShapeAnimations(ref doc, 3, "我国汽车工业总", "", new List<string>() { "副标题", "内容" }, 1, 1, new List<int>() { 2 }, true);
                }
            }
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //检查第3张幻灯片文本动画
        private JObject J40(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // More than one returned entry counts as an animation. For example, a result with one
            // entry gives false.
            if (GetPrs.GetShapeAnimations(ref doc, 3, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
            {
                result.Add("values", true);
            }
            else
            {
                result.Add("values", false);
            }
            return result;
        }

        //检查文字动画
        //核查方法：①判断文字是否出现（查看第四张文字是否存在第一、第二个段落）
        private JObject J10(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject tempValues = new JObject();
            Slide slide0 = Common.GetSlide(ref doc, 4);
            if (slide0 != null)
            {
                Shape sp = Common.GetShape(slide0, "", "", new List<string>() { "文本", "内容" });
                if (sp != null)
                {
                    foreach (string pr in sp.InnerText.Trim().Split('。'))
                    {
                        result[pr.Trim()] = true;
                    }
                    Common.GetAllAttributes(sp, sp.LocalName, ref tempValues);
                    if (tempValues["sp_spPr_xfrm_off_x"] != null)   //在当前幻灯片获取位置
                    {
                        if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)  //判断横坐标小于4000000
                        {
                            result.Add("sp_spPr_xfrm_off_x", true);
                        }
                    }
                    else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)   //继承版式占位符获取位置
                    {
                        Shape sp1 = slide0.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sh => sh.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                        if (sp1 != null)
                        {
                            tempValues.RemoveAll();
                            Common.GetAllAttributes(sp1, sp1.LocalName, ref tempValues);
                            if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)  //判断横坐标小于4000000
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                    }

                }
            }
            return result;
        }

        //检查图片锁定纵横比
        private JObject J43(ref PresentationDocument doc)
        {
            JObject result = new JObject();    //格式为{picture_id:true/false}
            // Uses slide 4. A missing slide part returns an empty object.
            SlidePart slidePart0 = Common.GetSlidePart(ref doc, 4);
            if (slidePart0 != null)
            {
                // Only pictures placed directly in the shape tree are listed, so pictures inside
                // group shapes are not checked.
                List<Picture> pictures = slidePart0.Slide.CommonSlideData.ShapeTree.Elements<Picture>().ToList();
                for (int i = 0; i < pictures.Count(); i++)
                {
                    Picture pic = pictures[i];
                    if (pic.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks?.NoChangeAspect != null)
                    {
                        // The key uses the picture's position in that list, not its id. For
                        // example, the third picture writes "2_picLocks" with the attribute's
                        // string value. Pictures without noChangeAspect add no key.
                        result.Add(i.ToString() + "_picLocks", pic.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks.NoChangeAspect.ToString());
                    }
                }
            }
            return result;
        }

        //检查图片动画
        private JObject J44(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("cTn_presetID");
            checklist.Add("animEffect_transition");
            checklist.Add("cTn_presetClass");
            checklist.Add("animRot0_cBhvr_cTn_stCondLst_cond_delay");
            // Reads picture animations on slide 4 with list {1, 2, 3, 4}. J45, J46 and J47 issue
            // the same call with different checklists.
            rets = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3, 4 });
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //J45 
        private JObject J45(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("cTn_presetID");
            checklist.Add("animEffect_transition");
            checklist.Add("cTn_presetClass");
            // Unlike J44, this keeps the filter and not the rotation delay. It also adds no false
            // defaults, so unmatched names are simply absent.
            checklist.Add("animEffect_filter");
            rets = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3, 4 });
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //J46
        private JObject J46(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("cTn_nodeType");
            rets = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3, 4 });
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //J47
        private JObject J47(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            // This shorter name also matches longer keys such as the rotation delay read by J44.
            // The first key in rets that contains it supplies the value.
            checklist.Add("stCondLst_cond_delay");
            rets = GetPrs.GetPictureAnimations(ref doc, 4, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1, 2, 3, 4 });
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            return result;
        }

        //J48
        private JObject J48(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("animEffect_transition");
            checklist.Add("animEffect_filter");
            // These names pick the second time-animated value of the first two anim elements. Each
            // one matches only keys that embed the exact index pair.
            checklist.Add("anim0_tavLst_tav1_val_strVal_val");
            checklist.Add("anim1_tavLst_tav1_val_strVal_val");
            // Targets the title shape on slide 4 through the format-aware helper first.
            rets = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
            int count = 0;
            if (rets["par_cnt"] != null)
            {
                int.TryParse(rets["par_cnt"].ToString(), out count);
            }
            if (1 - count > 0)
            {
                // The fallback uses GetShapeAnimationsR and, unlike J38, tries no second list when
                // it comes back nearly empty.
                rets = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
            }
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            // Both effect keys are defaulted to false so they are always present. The tav keys
            // stay absent when not found.
            if (result["animEffect_transition"] == null)
            {
                result.Add("animEffect_transition", false);
            }
            if (result["animEffect_filter"] == null)
            {
                result.Add("animEffect_filter", false);
            }
            return result;
        }

        //J49
        private JObject J49(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            JObject rets = new JObject();
            List<string> checklist = new List<string>();
            checklist.Add("animEffect_transition");
            checklist.Add("animEffect_filter");
            // "anim_tavLst_tav0_val_strVal_val" does not match keys that begin "anim0_" or
            // "anim1_", because the substring needs "anim_" directly. It therefore catches only an
            // unnumbered anim element.
            checklist.Add("anim_tavLst_tav0_val_strVal_val");
            checklist.Add("anim0_tavLst_tav0_val_strVal_val");
            checklist.Add("anim0_tavLst_tav1_val_strVal_val");
            checklist.Add("anim1_tavLst_tav0_val_strVal_val");
            checklist.Add("anim1_tavLst_tav1_val_strVal_val");
            rets = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
            int count = 0;
            if (rets["par_cnt"] != null)
            {
                int.TryParse(rets["par_cnt"].ToString(), out count);
            }
            if (1 - count > 0)
            {
                // Same fallback as J48: a par_cnt below 1 switches to GetShapeAnimationsR for the
                // slide 4 title.
                rets = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
            }
            foreach (string i in checklist)
            {
                foreach (KeyValuePair<string, JToken> ret in rets)
                {
                    if (ret.Key.Contains(i))
                    {
                        result[i] = ret.Value;
                        break;
                    }
                }
            }
            // Only the two effect keys get false defaults. Missing tav values leave their keys
            // out, so callers must treat absence as not found.
            if (result["animEffect_transition"] == null)
            {
                result.Add("animEffect_transition", false);
            }
            if (result["animEffect_filter"] == null)
            {
                result.Add("animEffect_filter", false);
            }
            return result;
        }
        #endregion //单位自定义区域
    }
}
