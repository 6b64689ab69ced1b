/*
 * Reads slides 2, 5 and 6 of an open presentation and returns, for each check, a small JObject of
 * found values for a caller to compare. The animation checks share one pattern. They ask
 * GetPrs.GetShapeAnimationsInFormat for a shape's animation data and fall back to
 * GetPrs.GetShapeAnimations when the reported par_cnt is below 1. They then copy chosen keys out
 * of whichever result they kept, under short names. The text checks split a body shape's text into
 * sentences and mark each one as present, and the link checks look for a hyperlink on a given
 * phrase, first through GetPrs.GetHyperlink on slide 2 and then by walking the runs of a shape on
 * slide 3. Each method builds a new JObject per call and shares no state with the others, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;

namespace Ppt.Questions
{
    internal partial class question_155072
    {
        private sealed partial class SlideChecks
        {
            /// <summary>
            /// Copies the four values named in ls for the slide 5 shape selected by the "商用车" and
            /// "内容" arguments. A name with no matching key is simply absent from the result, so an
            /// empty JObject means nothing matched.
            /// </summary>
            internal JObject CheckSlide5RightEffect(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                // These names are matched as substrings of the lookup's keys, so each may pick up
                // a longer, prefixed key; the result stores the value under the short name listed
                // here.
                List<string> ls = new List<string>() { "animEffect_transition", "animEffect_filter", "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val" };

                // Indices 1 to 5 are passed to the first lookup, while the fallback calls below
                // try index 1 alone and then 2, 3 and 4.
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);

                // par_cnt stays 0 when the key is absent or not an integer, because TryParse sets
                // the out value to 0 on failure.
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                // True only when par_cnt is 0 or less: par_cnt 0 gives 1 - 0 = 1 and takes the
                // fallback, while par_cnt 2 gives -1 and keeps the first result.
                if (1 - par_cnt > 0)
                {
                    // The fallback replaces jo2 as a whole, so nothing from the first lookup
                    // survives into the copy loop.
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    // A result with one key or none is treated as empty, and only then are indices
                    // 2 to 4 tried. If that call is empty too, the loop below copies nothing.
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }

                foreach (string s1 in ls)
                {
                    // For each wanted name, the first key of jo2 in jo2's own order that equals or
                    // contains it wins, and break stops there. With keys "a_cTn_nodeType" then
                    // "b_cTn_nodeType", only the value of the first is kept.
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                // Result keys follow the order of ls, not of jo2, and only names that were found
                // appear.
                return jo;
            }

            /// <summary>
            /// Same lookup as CheckSlide5RightEffect, but the first call passes only index 1 and two other tav value
            /// names are read.
            /// </summary>
            internal JObject CheckSlide5RightDirection(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                // The result lists these names in this order, anim1 before anim0, whenever both
                // are found.
                List<string> ls = new List<string>() { "anim1_tavLst_tav0_val_strVal_val", "anim0_tavLst_tav0_val_strVal_val" };
                // Only index 1 is passed here, whereas CheckSlide5RightEffect passes 1 to 5; the
                // fallback and copy steps that follow are the same.
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Returns cTn_nodeType for the same slide 5 shape, through the same lookup and
            /// fallbacks as CheckSlide5RightDirection, under that key when found.
            /// </summary>
            internal JObject CheckSlide5RightStart(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "cTn_nodeType" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 5, "商用车", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                if (jo["animEffect_filter"] != null && jo["animEffect_filter"].ToString().Contains("plus"))
                {
                    jo["animEffect_filter"] = true;
                }
                return jo;
            }

            /// <summary>
            /// Marks each sentence of the slide 6 body shape as present. The text is cut at every
            /// full-width stop "。", and each piece, trimmed and with ASCII spaces removed, becomes
            /// a key set to true. Returns an empty JObject when the slide or the shape is not
            /// found.
            /// </summary>
            internal JObject CheckSlide6Content(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();

                Slide slide = Common.GetSlide(ref doc, 6);
                if (slide != null)
                {
                    // Only the one shape returned for these arguments is read; text in any other
                    // shape on the slide plays no part.
                    Shape shape = Common.GetShape(slide, "", "body", new List<string>() { "文本", "内容" }, 1);
                    if (shape != null)
                    {
                        // Example: InnerText " A。 B C。" trims to "A。 B C。" and splits into "A", "
                        // B C" and "", giving the keys "A", "BC" and the empty string. A trailing
                        // "。" always adds that empty key, and repeated sentences collapse into one
                        // key.
                        foreach (string s in shape.InnerText.Trim().Split('。'))
                        {
                            jo[s.Trim().Replace(" ", "")] = true;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Reads animEffect_filter for the slide 6 shape selected by "内容", with an empty string
            /// in place of "商用车" and the same three-step lookup as the slide 5 checks. A caller
            /// gets true, the raw value, or no key at all.
            /// </summary>
            internal JObject CheckSlide6TextEffect(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "animEffect_filter" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                // This is a case-sensitive substring test on the value's string form. "wipe(down)"
                // becomes true, while "Wipe" or any other filter is returned unchanged.
                if (jo["animEffect_filter"] != null && jo["animEffect_filter"].ToString().Contains("wipe"))
                {
                    jo["animEffect_filter"] = true;
                }
                return jo;
            }

            /// <summary>
            /// Same lookup as CheckSlide6TextEffect, but the check below is for "left".
            /// </summary>
            internal JObject CheckSlide6TextDirection(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "animEffect_filter" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                // A match replaces the value with true here too. A filter such as "wipe(left)"
                // would pass both this check and the "wipe" check in CheckSlide6TextEffect.
                if (jo["animEffect_filter"] != null && jo["animEffect_filter"].ToString().Contains("left"))
                {
                    jo["animEffect_filter"] = true;
                }
                return jo;
            }

            /// <summary>
            /// Copies cTn_presetClass and set_to_strVal_val for the slide 6 shape selected by "标题"
            /// rather than "内容". No value is converted to true, so the caller receives whatever the
            /// lookup produced.
            /// </summary>
            internal JObject CheckSlide6TitleEffect(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "cTn_presetClass", "set_to_strVal_val" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }

                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Returns cTn_nodeType for the "标题" shape on slide 6, using the same lookup and
            /// fallbacks as CheckSlide6TitleEffect.
            /// </summary>
            internal JObject CheckSlide6TitleStart(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "cTn_nodeType" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Returns set_cBhvr_cTn_dur for the same "标题" shape. The value is the lookup's token
            /// as it stands and is not parsed into a number.
            /// </summary>
            internal JObject CheckSlide6TitleDuration(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "set_cBhvr_cTn_dur" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }
                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Returns stCondLst_cond_delay for the same "标题" shape, again as the raw token with no
            /// conversion.
            /// </summary>
            internal JObject CheckSlide6TitleDelay(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                List<string> ls = new List<string>() { "stCondLst_cond_delay" };
                jo2 = GetPrs.GetShapeAnimationsInFormat(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                int par_cnt = 0; if (jo2["par_cnt"] != null) { int.TryParse(jo2["par_cnt"].ToString(), out par_cnt); }
                if (1 - par_cnt > 0)
                {
                    jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                    if (jo2.Count <= 1)
                    {
                        jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3, 4 }, true);
                    }
                }

                foreach (string s1 in ls)
                {
                    foreach (KeyValuePair<string, JToken> it in jo2)
                    {
                        if (it.Key == s1 || it.Key.Contains(s1))
                        {
                            jo[s1] = it.Value;
                            break;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Sets "values" to whether GetPrs.GetShapeAnimations returns more than one key for
            /// index 1 of the "标题" shape on slide 6, the same threshold the other checks use to
            /// treat a result as empty. It skips GetShapeAnimationsInFormat and the fallback to
            /// indices 2 to 4, so only index 1 counts. The key is present in every result, as true
            /// or false.
            /// </summary>
            internal JObject CheckSlide6AnimationOrder(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                if (jo2.Count > 1)
                {
                    jo.Add("values", true);
                }
                else
                {
                    jo.Add("values", false);
                }
                return jo;
            }

            /// <summary>
            /// Same sentence split as CheckSlide6Content, applied to slide 2.
            /// </summary>
            internal JObject CheckSlide2ContentTitles(ref PresentationDocument doc)
            {
                JObject jo = new JObject();
                JObject jo2 = new JObject();
                Slide slide = Common.GetSlide(ref doc, 2);
                if (slide != null)
                {
                    // As in CheckSlide6Content, the result is empty when slide 2 or its body shape
                    // is not found.
                    Shape shape = Common.GetShape(slide, "", "body", new List<string>() { "文本", "内容" }, 1);
                    if (shape != null)
                    {
                        foreach (string s in shape.InnerText.Trim().Split('。'))
                        {
                            jo[s.Trim().Replace(" ", "")] = true;
                        }
                    }
                }
                return jo;
            }

            /// <summary>
            /// Finds the hyperlink on the phrase "2018年汽车工业总体情况" and turns it into true when it
            /// equals one of two accepted strings. Otherwise it returns whatever value was found,
            /// or an empty JObject.
            /// </summary>
            internal JObject CheckSlide2OverviewLink(ref PresentationDocument doc)
            {
                JObject jo = new JObject();

                // First pass: the first key from GetPrs.GetHyperlink on slide 2 that contains the
                // phrase wins. Its value is stored under the exact phrase, and any later matching
                // key is ignored.
                foreach (KeyValuePair<string, JToken> it in GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, ""))
                {
                    if (it.Key.Contains("2018年汽车工业总体情况"))
                    {
                        jo.Add("2018年汽车工业总体情况", it.Value);
                        break;
                    }
                }
                // The second pass runs only when the first found nothing. Both the shape and the
                // slide part used for the link lookup come from slide 3.
                if (jo["2018年汽车工业总体情况"] == null)
                {
                    SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                    Shape shape = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string>() { "内容", "文本" }, 1);
                    if (shape != null)
                    {
                        // allTxt is lazy, so it is evaluated when the loop below walks it, after
                        // the anchor run has been chosen.
                        IEnumerable<Run> allTxt = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Length > 0);
                        // The anchor is the first run, in document order, whose text contains
                        // "总体". With no such run, the method falls through and returns jo empty.
                        Run run = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Contains("总体")).FirstOrDefault();
                        string hPath = "";
                        string id = "";
                        string action = "";
                        if (run != null)
                        {
                            var hp = run.Descendants<HyperlinkOnClick>().FirstOrDefault();
                            if (hp == null)
                            {
                                // An anchor run without a click link ends the method here, with jo
                                // still empty and the final conversion skipped.
                                return jo;
                            }
                            // A missing Id or Action gives null, and two nulls compare equal
                            // below, so runs whose links both lack the same attribute are still
                            // joined.
                            id = hp.Id?.ToString();
                            action = hp.Action?.ToString();
                            // Joins, in document order, the text of every non-empty run whose
                            // first click link has the same Id and Action as the anchor's, the
                            // anchor included. Runs "2018年", "汽车工业" and "总体情况" sharing one link
                            // give hPath "2018年汽车工业总体情况".
                            foreach (Run r1 in allTxt)
                            {
                                var hp1 = r1.Descendants<HyperlinkOnClick>().FirstOrDefault();
                                if (hp1 != null)
                                {
                                    if (id == hp1.Id?.ToString())
                                    {
                                        if (action == hp1.Action?.ToString())
                                        {
                                            hPath = hPath + r1.InnerText;
                                        }
                                    }
                                }
                            }
                            if (hPath.Trim().Length > 0)
                            {
                                // The key is the joined text, not the fixed phrase, so the
                                // conversion below sees this value only when the trimmed text
                                // equals the phrase exactly; any extra linked run changes the key.
                                // The link value itself comes from the anchor run alone.
                                jo[hPath.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                            }
                        }
                    }
                }
                if (jo["2018年汽车工业总体情况"] != null)
                {
                    // Only these two exact strings become true; any other link value is left as
                    // returned, so a caller can see what was found.
                    if (jo["2018年汽车工业总体情况"].ToString() == "HyperlinkOnClick_jump=nextslide" || jo["2018年汽车工业总体情况"].ToString() == "HyperlinkOnClick_slide3.xml")
                    {
                        jo["2018年汽车工业总体情况"] = true;
                    }
                }
                return jo;
            }

            /// <summary>
            /// Same two-step hyperlink lookup as CheckSlide2OverviewLink, for the text about the sales drop, anchored
            /// on the first run containing "下降". Unlike CheckSlide2OverviewLink, the found value is returned raw with
            /// no conversion to true.
            /// </summary>
            internal JObject CheckSlide2SalesDropLink(ref PresentationDocument doc)
            {
                JObject jo = new JObject();

                // The phrase searched for includes "2.8%", so a slide 2 key carrying a different
                // figure does not match.
                foreach (KeyValuePair<string, JToken> it in GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, ""))
                {
                    if (it.Key.Contains("2018年汽车销量同比下降2.8%"))
                    {
                        jo.Add("2018年汽车销量同比下降2.8%", it.Value);
                        break;
                    }
                }
                // This fallback works like the one in CheckSlide2OverviewLink: slide 3's body
                // shape and slide part, runs joined by matching Id and Action.
                if (jo["2018年汽车销量同比下降2.8%"] == null)
                {
                    SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                    Shape shape = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string>() { "内容", "文本" }, 1);
                    if (shape != null)
                    {
                        // Evaluated lazily inside the loop below, like the same sequence in CheckSlide2OverviewLink.
                        IEnumerable<Run> allTxt = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Length > 0);
                        Run run = shape.TextBody.Descendants<Run>().Where(r => r.InnerText.Contains("下降")).FirstOrDefault();
                        string hPath = "";
                        string id = "";
                        string action = "";
                        if (run != null)
                        {
                            var hp = run.Descendants<HyperlinkOnClick>().FirstOrDefault();
                            if (hp == null)
                            {
                                // An anchor run without a click link ends the method here,
                                // returning jo empty.
                                return jo;
                            }
                            id = hp.Id?.ToString();
                            action = hp.Action?.ToString();
                            foreach (Run r1 in allTxt)
                            {
                                var hp1 = r1.Descendants<HyperlinkOnClick>().FirstOrDefault();
                                if (hp1 != null)
                                {
                                    if (id == hp1.Id?.ToString())
                                    {
                                        if (action == hp1.Action?.ToString())
                                        {
                                            hPath = hPath + r1.InnerText;
                                        }
                                    }
                                }
                            }
                            if (hPath.Trim().Length > 0)
                            {
                                // Keyed by the joined text of the linked runs. The result has the
                                // same key as the first pass only when that text, trimmed, equals
                                // "2018年汽车销量同比下降2.8%" exactly.
                                jo[hPath.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                            }
                        }
                    }
                }

                // The value found, if any, is returned exactly as the lookups produced it.
                return jo;
            }
        }
    }
}
