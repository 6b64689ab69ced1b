/*
 * Reads a PresentationDocument and reports facts about it as JSON objects: the theme name, the
 * slide count, per-slide layout names, how many distinct layouts a slide range uses, slide-master
 * text styles and background properties. Every method is static, takes the document by ref and
 * builds a new JObject, and Common finds slides, masters and layouts, turns an element's
 * attributes into JSON keys and hashes images. The title and body style readers share one
 * pipeline: pick a slide master, read the theme font scheme's major and minor Latin and East Asian
 * typefaces, collect the style's attributes, add image hashes for blip embed ids, then put real
 * typefaces in place of theme font placeholders. When an attrs list is given, only those keys come
 * back, trimmed to strings; otherwise the whole attribute object is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using P=DocumentFormat.OpenXml.Presentation;
using A=DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt
{
    public partial class GetPrs
    {
        /// <summary>
        /// The constructor does nothing, because every method in this class is static and needs no
        /// instance.
        /// </summary>
        public GetPrs()
        {

        }

        /// <summary>
        /// Get name of templates
        /// </summary>
        public static JObject GetTheme(ref PresentationDocument doc)
        {
            // When the presentation part has no theme part, the object comes back empty, so
            // callers must test for the theme_name key rather than for a null value.
            JObject jObject = new JObject();
            PresentationPart presentationPart = doc.PresentationPart;
            if (presentationPart.ThemePart != null)
            {
                A.Theme theme = presentationPart.ThemePart.Theme;
                jObject.Add("theme_name", theme.Name.ToString());
            }

            return jObject;
        }

        public static JObject GetSlideCount(ref PresentationDocument doc)
        {
            JObject jObject = new JObject();
            // A missing SlideIdList is reported as zero so the slideCount key is always present;
            // otherwise Count() counts the child elements of the list, one per slide id.
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                jObject.Add("slideCount", doc.PresentationPart.Presentation.SlideIdList.Count());              
            } else
            {
                jObject.Add("slideCount", 0);
            }

            return jObject;
        }

        /// <summary>
        /// Keys are the slide order numbers as strings, each mapped to its layout's name; with
        /// checkTheme, a second key "&lt;order&gt;_theme_name" holds the theme name of that
        /// layout's master. For slideOrders [1, 3] the result has keys "1" and "3", plus
        /// "1_theme_name" and "3_theme_name" when checkTheme is true. Orders for which
        /// Common.GetSlidePart returns null are skipped with no key, and an order listed twice
        /// makes Add fail because the key already exists.
        /// </summary>
        public static JObject GetSlideLayout(ref PresentationDocument doc, List<int> slideOrders, bool checkTheme = false)
        {
            JObject jObject = new JObject();
            foreach (var item in slideOrders)
            {
                SlidePart slidePart = Common.GetSlidePart(ref doc, item);
                if (slidePart != null)
                {
                    if (slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                    {
                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                        jObject.Add(item.ToString(), slideLayout.CommonSlideData.Name.ToString());
                    }

                    if (checkTheme && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideMasterPart != null)
                    {
                        SlideMasterPart slideMasterPart = slidePart.SlideLayoutPart.SlideMasterPart;
                        if (slideMasterPart.ThemePart != null)
                        {
                            jObject.Add(item.ToString() + "_theme_name", slideMasterPart.ThemePart.Theme.Name.ToString());
                        }
                    }
                }
            } 

            return jObject;
        }

        /// <summary>
        /// Counts distinct layout names over the inclusive range slideBegin..slideEnd, with the
        /// list holding the names seen so far so that count always equals its length. Layouts A, B,
        /// A on slides 1 to 3 give 2. The loop stops at the first slide that cannot be found, so
        /// slides after a gap are never read, and slideBegin greater than slideEnd gives 0.
        /// </summary>
        public static JObject GetFormatTypeCount(ref PresentationDocument doc, int slideBegin, int slideEnd)
        {
            JObject jObject = new JObject();
            int count = 0;
            List<string> list = new List<string>();
            for (int index = slideBegin; index <= slideEnd; index++)
            {
                SlidePart slidePart = Common.GetSlidePart(ref doc, index);
                if (slidePart == null) break;
                string layoutName = slidePart.SlideLayoutPart.SlideLayout.CommonSlideData.Name.ToString();
                if (!list.Contains(layoutName))
                {
                    list.Add(layoutName);
                    count += 1;
                }               
            }

            jObject.Add("countOfFormatType", count);
            return jObject;
        }

        /// <summary>
        /// The slide master is chosen by Common.GetSlideMaster from themeNames; if it returns null,
        /// allAttrs stays empty, so the result is empty whether or not attrs is given.
        /// </summary>
        public static JObject GetTitleStyle(ref PresentationDocument doc, List<string> themeNames = null, List<string> attrs = null)
        {
            JObject jObject = new JObject();
            JObject allAttrs = new JObject();
            P.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, themeNames);
            if (slideMaster != null)
            {

                string fontLatin_mj = "", fontLatin_mn = "", fontEa_mj = "", fontEa_mn = "";
                A.FontScheme fontScheme = slideMaster.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme;
                fontLatin_mn = fontScheme.MinorFont.LatinFont.Typeface.ToString();
                fontEa_mn = fontScheme.MinorFont.EastAsianFont.Typeface.ToString();
                fontLatin_mj = fontScheme.MajorFont.LatinFont.Typeface.ToString();
                fontEa_mj = fontScheme.MajorFont.EastAsianFont.Typeface.ToString();
                // An empty East Asian major typeface falls back to the major font's supplemental
                // font with script "Hans", if one exists; otherwise it stays empty and
                // placeholders below are replaced with an empty string.
                if (fontEa_mj.Length == 0)
                {
                    A.SupplementalFont supplementalFont = fontScheme.MajorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (supplementalFont != null)
                    {
                        fontEa_mj = supplementalFont.Typeface.ToString();
                    }
                }
                // The same fallback for the minor font, kept separate because major and minor
                // fonts are declared independently in the font scheme.
                if (fontEa_mn.Length == 0)
                {
                    A.SupplementalFont minorSupplementalFont = fontScheme.MinorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (minorSupplementalFont != null)
                    {
                        fontEa_mn = minorSupplementalFont.Typeface.ToString();
                    }
                }

                P.TitleStyle titleStyle = slideMaster.TextStyles.TitleStyle;
                if (titleStyle != null)
                {
                    // Attributes of the title style and its descendants are gathered into
                    // allAttrs, with keys that begin with the element's local name.
                    Common.GetAllAttributes(titleStyle, titleStyle.LocalName, ref allAttrs);
                    JObject cloneJson = new JObject();
                    foreach (var attr in allAttrs)
                    {
                        // Keys ending in blip_embed hold relationship ids, resolved against the
                        // master part; the hash goes under a key with "embed" replaced by
                        // "image_hash", so "x_blip_embed" gains a sibling "x_blip_image_hash". New
                        // keys are staged in cloneJson so allAttrs is not grown while it is being
                        // enumerated.
                        if (attr.Key.EndsWith("blip_embed"))
                        {
                            ImagePart imagePart = slideMaster.SlideMasterPart.GetPartById(attr.Value.ToString()) as ImagePart;
                            cloneJson.Add(attr.Key.Replace("embed", "image_hash"), Common.GetImageHash(imagePart));
                        }
                    }

                    foreach (var attr in cloneJson)
                    {
                        allAttrs[attr.Key] = attr.Value;
                    }

                }

                // Values that mention a theme font placeholder are replaced whole by the resolved
                // typeface: "+mj-ea" and "+mn-ea" map to the East Asian major and minor fonts,
                // "+mj-lt" and "+mn-lt" to the Latin ones. The checks run in that order and the
                // first match wins, so a value naming both an East Asian and a Latin placeholder
                // gets the East Asian font.
                foreach (var item in allAttrs)
                {
                    if (item.Value.ToString().Contains("+mj-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mn;
                        continue;
                    }

                    if (item.Value.ToString().Contains("+mj-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mn;
                        continue;
                    }
                }

            }

            // Requested names that are absent are skipped, since the JObject indexer yields null
            // for them; found values are stringified and trimmed, and a name repeated in attrs
            // makes Add fail on its second occurrence.
            if (attrs != null)
            {
                foreach (string attr in attrs)
                {
                    if (allAttrs[attr] != null)
                    {
                        jObject.Add(attr, allAttrs[attr].ToString().Trim());
                    }
                }
            } else
            {
                // With no attrs list, the full object is returned with its original token types,
                // not trimmed strings.
                return allAttrs;
            }
            return jObject;
        }

        /// <summary>
        /// Same pipeline as GetTitleStyle, applied to the master's body style, with the master
        /// chosen from themeNames.
        /// </summary>
        public static JObject GetBodyStyle(ref PresentationDocument doc, List<string> themeNames, List<string> attrs = null)
        {
            JObject jObject = new JObject();
            JObject allAttrs = new JObject();
            P.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, themeNames);
            if (slideMaster != null)
            {
                string fontLatin_mj = "", fontLatin_mn = "", fontEa_mj = "", fontEa_mn = "";
                A.FontScheme fontScheme = slideMaster.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme;
                fontLatin_mn = fontScheme.MinorFont.LatinFont.Typeface.ToString();
                fontEa_mn = fontScheme.MinorFont.EastAsianFont.Typeface.ToString();
                fontLatin_mj = fontScheme.MajorFont.LatinFont.Typeface.ToString();
                fontEa_mj = fontScheme.MajorFont.EastAsianFont.Typeface.ToString();
                if (fontEa_mj.Length == 0)
                {
                    A.SupplementalFont supplementalFont = fontScheme.MajorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (supplementalFont != null)
                    {
                        fontEa_mj = supplementalFont.Typeface.ToString();
                    }
                }
                if (fontEa_mn.Length == 0)
                {
                    A.SupplementalFont minorSupplementalFont = fontScheme.MinorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (minorSupplementalFont != null)
                    {
                        fontEa_mn = minorSupplementalFont.Typeface.ToString();
                    }
                }

                // When the master has no body style, allAttrs stays empty and only the empty
                // substitution loop below runs.
                P.BodyStyle bodyStyle = slideMaster?.TextStyles?.BodyStyle;
                if (bodyStyle != null)
                {
                    Common.GetAllAttributes(bodyStyle, bodyStyle.LocalName, ref allAttrs);
                    JObject cloneJson = new JObject();
                    foreach (var attr in allAttrs)
                    {
                        if (attr.Key.EndsWith("blip_embed"))
                        {
                            ImagePart imagePart = slideMaster.SlideMasterPart.GetPartById(attr.Value.ToString()) as ImagePart;
                            cloneJson.Add(attr.Key.Replace("embed", "image_hash"), Common.GetImageHash(imagePart));
                        }
                    }

                    foreach (var attr in cloneJson)
                    {
                        allAttrs[attr.Key] = attr.Value;
                    }

                }

                // Placeholder substitution identical to GetTitleStyle, so an edit to one of these
                // loops has to be repeated in the others.
                foreach (var item in allAttrs)
                {
                    if (item.Value.ToString().Contains("+mj-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mn;
                        continue;
                    }

                    if (item.Value.ToString().Contains("+mj-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mn;
                        continue;
                    }
                }
            }

            if (attrs != null)
            {
                foreach (string attr in attrs)
                {
                    if (allAttrs[attr] != null)
                    {
                        jObject.Add(attr, allAttrs[attr].ToString().Trim());
                    }
                }
            }
            else
            {
                return allAttrs;
            }
            return jObject;
        }
        /// <summary>
        /// Overload that chooses the slide master from a slide order instead of theme names; the
        /// rest of the pipeline matches the themeNames version.
        /// </summary>
        public static JObject GetBodyStyle(ref PresentationDocument doc, int slideOrder, List<string> attrs = null)
        {
            JObject jObject = new JObject();
            JObject allAttrs = new JObject();
            P.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, slideOrder);
            if (slideMaster != null)
            {
                string fontLatin_mj = "", fontLatin_mn = "", fontEa_mj = "", fontEa_mn = "";
                A.FontScheme fontScheme = slideMaster.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme;
                fontLatin_mn = fontScheme.MinorFont.LatinFont.Typeface.ToString();
                fontEa_mn = fontScheme.MinorFont.EastAsianFont.Typeface.ToString();
                fontLatin_mj = fontScheme.MajorFont.LatinFont.Typeface.ToString();
                fontEa_mj = fontScheme.MajorFont.EastAsianFont.Typeface.ToString();
                if (fontEa_mj.Length == 0)
                {
                    A.SupplementalFont supplementalFont = fontScheme.MajorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (supplementalFont != null)
                    {
                        fontEa_mj = supplementalFont.Typeface.ToString();
                    }
                }
                if (fontEa_mn.Length == 0)
                {
                    A.SupplementalFont minorSupplementalFont = fontScheme.MinorFont.Elements<A.SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                    if (minorSupplementalFont != null)
                    {
                        fontEa_mn = minorSupplementalFont.Typeface.ToString();
                    }
                }

                P.BodyStyle bodyStyle = slideMaster?.TextStyles?.BodyStyle;
                if (bodyStyle != null)
                {
                    Common.GetAllAttributes(bodyStyle, bodyStyle.LocalName, ref allAttrs);
                    JObject cloneJson = new JObject();
                    foreach (var attr in allAttrs)
                    {
                        if (attr.Key.EndsWith("blip_embed"))
                        {
                            // The relationship id is looked up on the master part, so an id that
                            // belongs to a layout or slide part would not resolve here.
                            ImagePart imagePart = slideMaster.SlideMasterPart.GetPartById(attr.Value.ToString()) as ImagePart;
                            cloneJson.Add(attr.Key.Replace("embed", "image_hash"), Common.GetImageHash(imagePart));
                        }
                    }

                    foreach (var attr in cloneJson)
                    {
                        allAttrs[attr.Key] = attr.Value;
                    }

                }

                foreach (var item in allAttrs)
                {
                    if (item.Value.ToString().Contains("+mj-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-ea"))
                    {
                        allAttrs[item.Key] = fontEa_mn;
                        continue;
                    }

                    if (item.Value.ToString().Contains("+mj-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mj;
                        continue;
                    }
                    if (item.Value.ToString().Contains("+mn-lt"))
                    {
                        allAttrs[item.Key] = fontLatin_mn;
                        continue;
                    }
                }
            }

            // Filtering by attrs works as in the other style readers: missing names are skipped
            // and a null attrs returns everything.
            if (attrs != null)
            {
                foreach (string attr in attrs)
                {
                    if (allAttrs[attr] != null)
                    {
                        jObject.Add(attr, allAttrs[attr].ToString().Trim());
                    }
                }
            }
            else
            {
                return allAttrs;
            }
            return jObject;
        }

        /// <summary>
        /// Returns the master's other style attributes as collected, with no font placeholder
        /// substitution and no image hashing, unlike the title and body readers; it is empty when
        /// the master or its other style is missing.
        /// </summary>
        public static JObject GetOtherStyle(ref PresentationDocument doc, List<string> themeNames)
        {
            JObject jObject = new JObject();
            P.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, themeNames);
            P.OtherStyle otherStyle = slideMaster?.TextStyles?.OtherStyle;
            if (otherStyle != null)
            {
                Common.GetAllAttributes(otherStyle, otherStyle.LocalName, ref jObject);
            }
            return jObject;
        }

        /// <summary>
        /// Every key is prefixed with the slide order, so several slides share one result object;
        /// slide 2's background keys start with "2_bg". A null slides list or a slide
        /// Common.GetSlide cannot find adds nothing.
        /// </summary>
        public static JObject GetBackgroundPropertiesInSlide(ref PresentationDocument doc, List<int> slides)
        {
            JObject result = new JObject();
            if (slides != null)
            {
                foreach (int slideOrder in slides)
                {
                    P.Slide slide = Common.GetSlide(ref doc, slideOrder);
                    P.Background background = slide?.CommonSlideData?.Background;
                    if (background != null)
                    {
                        Common.GetAllAttributes(background, slideOrder + "_" + background.LocalName, ref result);
                        // The expected key is built from the same prefix and describes an embedded
                        // picture fill on the background; only a non-empty id is looked up.
                        if (result[slideOrder + "_bg_bgPr_blipFill_blip_embed"] != null)
                        {
                            string embedId = result[slideOrder + "_bg_bgPr_blipFill_blip_embed"].ToString();
                            if (embedId.Length > 0)
                            {
                                DocumentFormat.OpenXml.Packaging.OpenXmlPart imagePart = slide.SlidePart.GetPartById(embedId);
                                if (imagePart != null)
                                {
                                    // The direct cast expects the relationship target to be an
                                    // image part; its hash is stored under "<order>_image_hash",
                                    // for example "2_image_hash".
                                    string imageHash = Common.GetImageHash((DocumentFormat.OpenXml.Packaging.ImagePart)imagePart);
                                    result.Add(slideOrder + "_image_hash", imageHash);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The layout is found by theme names and its name; its own background is read first, and
        /// the master's background is used only when the layout produced no values at all.
        /// </summary>
        public static JObject GetBackgroundPropertiesInFormat(ref PresentationDocument doc, List<string> themeNames, string formatName)
        {
            JObject result = new JObject();
            P.SlideLayout slideLayout = Common.GetSlideLayout(ref doc, themeNames, formatName);
            if (slideLayout != null)
            {
                if (slideLayout.CommonSlideData.Background != null)
                {
                    Common.GetBackgroundProperties(slideLayout.CommonSlideData.Background, slideLayout.SlideLayoutPart, ref result);
                }

                // HasValues is the test for whether the layout's background yielded anything, so a
                // layout background that records no attributes still lets the master background
                // fill in.
                if (!result.HasValues && slideLayout.SlideLayoutPart.SlideMasterPart.SlideMaster.CommonSlideData.Background != null)
                {
                    Common.GetBackgroundProperties(slideLayout.SlideLayoutPart.SlideMasterPart.SlideMaster.CommonSlideData.Background, slideLayout.SlideLayoutPart.SlideMasterPart, ref result);
                }

                // When the layout's color map override contains a master color mapping, the
                // master's color map attributes are added, because colors in the background then
                // resolve through the master's map.
                if (slideLayout.ColorMapOverride?.Elements<A.MasterColorMapping>().Any() == true)
                {
                    Common.GetAllAttributes(slideLayout.SlideLayoutPart.SlideMasterPart.SlideMaster.ColorMap, slideLayout.SlideLayoutPart.SlideMasterPart.SlideMaster.ColorMap.LocalName, ref result);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads only the background of the master that Common.GetSlideMasterPart picks for
        /// themeNames; the result is empty when no master is found or it has no background.
        /// </summary>
        public static JObject GetBackgroundPropertiesInSlideMaster(ref PresentationDocument doc, List<string> themeNames = null)
        {
            JObject result = new JObject();
            SlideMasterPart slideMasterPart = Common.GetSlideMasterPart(ref doc, themeNames);
            if (slideMasterPart != null)
            {
                P.Background background = slideMasterPart.SlideMaster.CommonSlideData?.Background;
                if (background != null)
                {
                    Common.GetBackgroundProperties(background, slideMasterPart, ref result);
                }
            }
            return result;
        }
    }
}
