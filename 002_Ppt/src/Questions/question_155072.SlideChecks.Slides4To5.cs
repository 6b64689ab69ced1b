/*
 * Reads animation settings and shape positions from two slides of a presentation and returns each
 * finding as a small JObject of named values or true flags. The animation checks first ask
 * GetPrs.GetShapeAnimationsInFormat for the target shape. When its "par_cnt" is missing or below
 * 1, they retry with GetShapeAnimationsR or GetShapeAnimations, then copy the first key that
 * contains each wanted name. The position checks find a shape with Common.GetShape and read its x
 * offset through Common.GetAllAttributes. If the shape has no offset of its own, they fall back to
 * the slide layout placeholder with the same index. Each call builds its own JObjects, so the
 * methods can run in any order.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;


namespace Ppt.Questions
{
    internal partial class question_155072
    {
        private sealed partial class SlideChecks
        {
            /// <summary>
            /// Returns the node type of the title animation on slide index 4 under the key
            /// "cTn_nodeType", or an empty object when no key in the lookup result contains that
            /// text.
            /// </summary>
            internal JObject CheckSlide4TitleStart(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                // Names are matched as substrings of the lookup keys, so a key such as
                // "anim0_cTn_nodeType" also satisfies "cTn_nodeType".
                List<string> _names = new List<string>() { "cTn_nodeType" };
                // The formatted lookup runs first; its "par_cnt" value decides whether the second
                // lookup is needed.
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                // A missing "par_cnt" leaves count at 0. A non-numeric value also leaves it at 0,
                // because TryParse writes 0 on failure. Either case leads to the fallback below.
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                // The test is true only when count is 0 or negative. For example, "par_cnt" = "0"
                // triggers the fallback, while "par_cnt" = "2" keeps the formatted result.
                if (1 - count > 0)
                {
                    // The fallback replaces temp entirely, so keys from the formatted lookup are
                    // not merged with this result.
                    temp = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                }
                // For each wanted name, only the first matching key in temp's enumeration order is
                // copied; the break stops later keys that also contain the name from overwriting
                // it.
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                return values;
            }

            /// <summary>
            /// Returns the duration of the title animation on slide index 4 under
            /// "anim0_cBhvr_cTn_dur". It uses the same two-stage lookup as CheckSlide4TitleStart,
            /// so the object is empty when neither lookup yields a matching key.
            /// </summary>
            internal JObject CheckSlide4TitleDuration(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                List<string> _names = new List<string>() { "anim0_cBhvr_cTn_dur" };
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                // count below 1 means the formatted lookup found nothing usable, so the R variant
                // is consulted with identical arguments.
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                return values;
            }

            /// <summary>
            /// Same lookup and fallback as CheckSlide4TitleDuration. It returns the same duration key, so each caller
            /// can compare it against its own expected value.
            /// </summary>
            internal JObject CheckSlide4TitleDelay(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                List<string> _names = new List<string>() { "anim0_cBhvr_cTn_dur" };
                // The arguments match CheckSlide4TitleDuration exactly, so both methods produce
                // the same output for the same document.
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                return values;
            }

            /// <summary>
            /// 第五页正文文字进入方式错误
            /// </summary>
            internal JObject CheckSlide4TextEffect(ref PresentationDocument doc)
            {
                // Collects the transition and filter of the body text animation on slide index 4.
                // Both keys are always present in the result, and each defaults to false.
                JObject values = new JObject();
                JObject temp = new JObject();
                List<string> _names = new List<string>() { "animEffect_transition", "animEffect_filter" };
                // Unlike the title checks, the name argument is empty and the type list holds two
                // entries, so either kind of shape can match.
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                // When the formatted lookup reports fewer than one entry, this branch uses
                // GetShapeAnimations rather than the R variant used by the title checks.
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                    // A result with one property or none is treated as no animation found for
                    // position 1. The lookup is repeated with positions 2, 3 and 4, and that
                    // second result replaces temp.
                    if (temp.Count <= 1)
                    {
                        temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                // The indexer returns null for an absent key, so Add cannot hit a duplicate here.
                // This guarantees that the caller reads a false flag instead of a missing key.
                if (values["animEffect_transition"] == null)
                {
                    values.Add("animEffect_transition", false);
                }
                if (values["animEffect_filter"] == null)
                {
                    values.Add("animEffect_filter", false);
                }
                return values;
            }

            /// <summary>
            /// 第五页正文文字进入方式错误
            /// </summary>
            internal JObject CheckSlide4TextBuild(ref PresentationDocument doc)
            {
                // Returns "bldP_bld" from the body text animation lookup on slide index 4, using
                // the same three-stage search as CheckSlide4TextEffect.
                JObject values = new JObject();
                JObject temp = new JObject();
                // Reads the build setting of the body text. Unlike CheckSlide4TextEffect, a key that is not found is
                // left absent here.
                List<string> _names = new List<string>() { "bldP_bld" };
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                // The fallback runs only when "par_cnt" is absent, not numeric, or 0 or less.
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        // The retry covers positions 2 to 4 in a single call, so whatever that
                        // call returns becomes the source for the key search.
                        temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                return values;
            }

            /// <summary>
            /// 第五页正文文字进入方式错误
            /// </summary>
            internal JObject CheckSlide4TextStart(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                // Reads the node type of the body text's animation, using the same three-stage
                // lookup as CheckSlide4TextEffect.
                List<string> _names = new List<string>() { "cTn_nodeType" };
                // The search arguments are identical to CheckSlide4TextEffect and
                // CheckSlide4TextBuild, so all three read the same animation result and differ
                // only in the keys they copy.
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        temp = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                // The result is empty when no key contains "cTn_nodeType"; no default is inserted.
                return values;
            }

            /// <summary>
            /// Reports under "values" whether the title shape and the content shape on slide index
            /// 4 each yield an animation result at the requested positions.
            /// </summary>
            internal JObject CheckSlide4AnimationOrder(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                // The title is looked up at position 1 only, and the content at position 2 only,
                // so the check passes only for that particular pairing.
                JObject title_ani = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                JObject content_ani = GetPrs.GetShapeAnimations(ref doc, 4, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2 }, true);
                // A count above 1 is taken as a real animation result. For example, if the title
                // returns 5 properties and the content returns 1, the flag is false.
                if (title_ani.Count > 1 && content_ani.Count > 1)
                {
                    values.Add("values", true);
                }
                else
                {
                    values.Add("values", false);
                }
                return values;
            }

            /// <summary>
            /// 第六页左文框位置
            /// </summary>
            internal JObject CheckSlide5LeftSubtitle(ref PresentationDocument doc)
            {
                // Marks each sentence of a text shape on slide index 5 as present, and adds
                // "sp_spPr_xfrm_off_x" = true when the shape sits left of 4000000 EMU. The result
                // is empty when the slide or the shape is not found.
                JObject result = new JObject();
                JObject tempValues = new JObject();
                Slide slide = Common.GetSlide(ref doc, 5);
                if (slide != null)
                {
                    // The shape is matched by the search text "一" and the type filter "文本", and
                    // the value 1 is passed as the final argument.
                    Shape shape = Common.GetShape(slide, "一", "", new List<string>() { "文本" }, 1);
                    if (shape != null)
                    {
                        // Splitting on the ideographic full stop turns text such as "A。B。" into
                        // the fragments "A", "B" and a trailing fragment. Each fragment becomes a
                        // key after trimming and removing spaces.
                        string[] texts = shape.InnerText.Trim().Split('。');
                        foreach (string text in texts)
                        {
                            // The indexer is used instead of Add, so repeated sentences collapse
                            // into one key instead of throwing.
                            result[text.Trim().Replace(" ", "")] = true;
                        }
                        // The attributes are flattened into keys that are prefixed by their
                        // element path, which is why the offset is read as "sp_spPr_xfrm_off_x".
                        Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                        // The shape's own offset takes priority. The layout is consulted only when
                        // the shape carries no offset but does reference a placeholder index.
                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                        {
                            // Offsets are in EMU. An x below 4000000 counts as the left side.
                            // Exactly 4000000 passes neither this test nor the right-side test in
                            // CheckSlide5RightSubtitle.
                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                        else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            // The first layout shape whose placeholder index text equals the slide
                            // shape's index is used. The null-conditional chain skips layout
                            // shapes that are not placeholders or have no index.
                            Shape relateShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                            if (relateShape != null)
                            {
                                // Clearing is required before reading the layout shape; otherwise
                                // keys left from the slide shape would mix with the inherited
                                // values.
                                tempValues.RemoveAll();
                                Common.GetAllAttributes(relateShape, relateShape.LocalName, ref tempValues);
                                // int.Parse throws if the stored offset is not an integer, and
                                // that exception escapes the method. For example, an inherited x
                                // of 3500000 adds the flag, while 4500000 does not.
                                if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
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
            /// 第六页左文框位置
            /// </summary>
            internal JObject CheckSlide5LeftContent(ref PresentationDocument doc)
            {
                // Same left-side position test as CheckSlide5LeftSubtitle, but it locates the content shape through
                // different search text and a different type filter.
                JObject result = new JObject();
                JObject tempValues = new JObject();
                Slide slide = Common.GetSlide(ref doc, 5);
                if (slide != null)
                {
                    // The content shape is found by the search text "乘用车" with the filter "内容".
                    // The same shape is the animation target of the CheckSlide5Left animation
                    // checks.
                    Shape shape = Common.GetShape(slide, "乘用车", "", new List<string>() { "内容" }, 1);
                    if (shape != null)
                    {
                        string[] texts = shape.InnerText.Trim().Split('。');
                        foreach (string text in texts)
                        {
                            result[text.Trim().Replace(" ", "")] = true;
                        }
                        Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                        // For example, an own x of 1000000 adds the flag. An own x of 5000000 adds
                        // nothing, and the layout is not consulted because an offset was found.
                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                        {
                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                        else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            // The placeholder index is compared as text, so the layout index must
                            // match the slide value exactly.
                            Shape relateShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                            if (relateShape != null)
                            {
                                tempValues.RemoveAll();
                                Common.GetAllAttributes(relateShape, relateShape.LocalName, ref tempValues);
                                // When no layout placeholder matches, the result keeps only the
                                // sentence keys and no position flag.
                                if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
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
            /// 第六页左文框进入方式错误
            /// </summary>
            internal JObject CheckSlide5LeftEffect(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                // The method collects the target element, the preset ID and the preset class of
                // the content shape's animation on slide index 5. Any name with no matching key is
                // left out.
                List<string> _names = new List<string>() { "set_cBhvr_tgtEl_spTgt", "cTn_presetID", "cTn_presetClass" };
                // Unlike the slide index 4 body checks, the shape search text "乘用车" is passed
                // here, which narrows the lookup to one content box.
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        // The retry for positions 2 to 4 replaces temp only when the position 1
                        // lookup returned at most one property.
                        temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                // The chosen lookup result is written to standard output before the keys are
                // extracted.
                Console.WriteLine(temp);
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                return values;
            }

            /// <summary>
            /// 第六页左文框进入方式错误
            /// </summary>
            internal JObject CheckSlide5LeftDirection(ref PresentationDocument doc)
            {
                // The fallback here searches only animation 2, unlike CheckSlide5LeftEffect which also searches 3
                // and 4.
                JObject values = new JObject();
                JObject temp = new JObject();
                // Reads the filter and the target element of the same content shape animation.
                List<string> _names = new List<string>() { "animEffect_filter", "set_cBhvr_tgtEl_spTgt" };
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        // Only position 2 is tried on retry, so an animation at position 3 or 4 is
                        // not found by this method.
                        temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                // A filter text containing "out" is replaced by true. Any other filter text is
                // returned unchanged, so the caller sees either true or the raw string.
                if (values["animEffect_filter"] != null && values["animEffect_filter"].ToString().Contains("out"))
                {
                    values["animEffect_filter"] = true;
                }
                return values;
            }

            /// <summary>
            /// 第六页左文框进入方式错误
            /// </summary>
            internal JObject CheckSlide5LeftShape(ref PresentationDocument doc)
            {
                // Same lookup as CheckSlide5LeftDirection, but the filter is collapsed to true when it contains "plus".
                JObject values = new JObject();
                JObject temp = new JObject();
                // Uses the same names and lookup as CheckSlide5LeftDirection; only the substring
                // that collapses the filter differs.
                List<string> _names = new List<string>() { "animEffect_filter", "set_cBhvr_tgtEl_spTgt" };
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                // A filter containing "plus" becomes true. A filter containing "out" but not
                // "plus" stays as its original text.
                if (values["animEffect_filter"] != null && values["animEffect_filter"].ToString().Contains("plus"))
                {
                    values["animEffect_filter"] = true;
                }
                return values;
            }

            /// <summary>
            /// 第六页左文框进入方式错误
            /// </summary>
            internal JObject CheckSlide5LeftStart(ref PresentationDocument doc)
            {
                JObject values = new JObject();
                JObject temp = new JObject();
                // Returns the node type of the content shape animation on slide index 5, using the
                // position 1 lookup and then the position 2 retry.
                List<string> _names = new List<string>() { "cTn_nodeType" };
                temp = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int count = 0;
                if (temp["par_cnt"] != null)
                {
                    int.TryParse(temp["par_cnt"].ToString(), out count);
                }
                if (1 - count > 0)
                {
                    temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (temp.Count <= 1)
                    {
                        // As in the other slide index 5 checks, the retry result fully replaces
                        // the empty or near-empty position 1 result.
                        temp = GetPrs.GetShapeAnimations(ref doc, 5, "乘用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2 }, true);
                    }
                }
                foreach (var name in _names)
                {
                    foreach (KeyValuePair<string, JToken> a in temp)
                    {
                        if (a.Key.Contains(name))
                        {
                            values[name] = a.Value;
                            break;
                        }
                    }
                }
                if (values["animEffect_filter"] != null && values["animEffect_filter"].ToString().Contains("plus"))
                {
                    values["animEffect_filter"] = true;
                }
                return values;
            }
           /// <summary>
           /// 第六页右文框位置
           /// </summary>
            internal JObject CheckSlide5RightSubtitle(ref PresentationDocument doc)
            {
                // Right-side counterpart of CheckSlide5LeftSubtitle. It passes only when the offset is strictly
                // greater than 4000000 EMU, read from the shape itself or else from the matching
                // layout placeholder.
                JObject result = new JObject();
                JObject tempValues = new JObject();
                Slide slide = Common.GetSlide(ref doc, 5);
                if (slide != null)
                {
                    // The shape is matched by the search text "二" with the filter "文本", mirroring
                    // the left check, which uses "一".
                    Shape shape = Common.GetShape(slide, "二", "", new List<string>() { "文本" }, 1);
                    if (shape != null)
                    {
                        string[] texts = shape.InnerText.Trim().Split('。');
                        foreach (string text in texts)
                        {
                            result[text.Trim().Replace(" ", "")] = true;
                        }
                        Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                        {
                            // The comparison is strict. For example, 4000001 adds the flag, while
                            // 4000000 adds it neither here nor on the left side.
                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) > 4000000)
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                        else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            // The placeholder fallback is the same as on the left side: first
                            // layout shape with an equal index text, then a fresh attribute read.
                            Shape relateShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                            if (relateShape != null)
                            {
                                tempValues.RemoveAll();
                                Common.GetAllAttributes(relateShape, relateShape.LocalName, ref tempValues);
                                // The flag is added only when the inherited offset exists and
                                // exceeds 4000000. A layout shape without an offset leaves only
                                // the sentence keys in the result.
                                if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) > 4000000)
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
            /// 第六页右文框位置
            /// </summary>
            internal JObject CheckSlide5RightContent(ref PresentationDocument doc)
            {
                // Right-side check for the content box on the sixth slide. The logic matches CheckSlide5RightSubtitle,
                // with different search text and type filter.
                JObject result = new JObject();
                JObject tempValues = new JObject();
                Slide slide = Common.GetSlide(ref doc, 5);
                if (slide != null)
                {
                    // The search text "商用车" with the "内容" filter picks the right content box,
                    // which is the counterpart of the "乘用车" box checked on the left.
                    Shape shape = Common.GetShape(slide, "商用车", "", new List<string>() { "内容" }, 1);
                    if (shape != null)
                    {
                        string[] texts = shape.InnerText.Trim().Split('。');
                        foreach (string text in texts)
                        {
                            result[text.Trim().Replace(" ", "")] = true;
                        }
                        Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                        if (tempValues["sp_spPr_xfrm_off_x"] != null)
                        {
                            // For example, an own x of 6000000 adds the flag, while 2000000 adds
                            // nothing and skips the layout fallback.
                            if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) > 4000000)
                            {
                                result.Add("sp_spPr_xfrm_off_x", true);
                            }
                        }
                        else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                        {
                            // This runs only when the slide shape has no own offset but does
                            // reference a placeholder index.
                            Shape relateShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<Shape>().Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                            if (relateShape != null)
                            {
                                tempValues.RemoveAll();
                                Common.GetAllAttributes(relateShape, relateShape.LocalName, ref tempValues);
                                // Inherited values are read after tempValues is cleared, so the
                                // flag reflects only the layout shape's offset.
                                if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) > 4000000)
                                {
                                    result.Add("sp_spPr_xfrm_off_x", true);
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }
    }
}
