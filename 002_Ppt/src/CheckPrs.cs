/*
 * Grades a user's presentation against a reference presentation one property at a time and reports
 * each outcome as a JSON object. Each Check method except CheckFileExists calls the matching
 * GetPrs getter on the user document and then on the reference document, with the same selection
 * arguments. It then picks a comparison by CheckMode, either a Common helper or an inline loop,
 * and wraps both extracted objects and the comparison under "property", "user", "reference" and
 * "result". A mode that a method's switch does not list leaves "result" as an empty object. The
 * class keeps no state, so calls can be made in any order and on any pair of documents.
 */
namespace Ppt
{
    using System.Collections.Generic;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Presentation;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;
    
    /// <summary>
    /// A static collection of checks. Both documents are taken by ref and handed to GetPrs by ref,
    /// so if a getter reassigned its parameter, the caller's variable would see the new document.
    /// </summary>
    public class CheckPrs
    {
        /// <summary>
        /// Smaller is pinned at -1, so the rest count up from 0: Equal is 0 (and therefore
        /// default(CheckMode)), Greater 1, NotEqual 2, Between 3, Has 4, GreaterOrEqual 5, Contain
        /// 6, Division 7, CheckImage 8, NotEmpty 9. Only Equal, NotEqual, Has, GreaterOrEqual,
        /// Contain, CheckImage and NotEmpty have a case in some method of this class. Smaller,
        /// Greater, Between and Division fall through every switch here and yield an empty
        /// "result".
        /// </summary>
        public enum CheckMode
        {
            Smaller = -1,
            Equal,
            Greater,
            NotEqual,
            Between,
            Has,
            GreaterOrEqual,
            Contain,
            Division,
            CheckImage,
            NotEmpty,
        }


        /// <summary>
        /// The generic form of a check: the caller supplies the extraction step as a
        /// GetPrs.GetPropertiesDelegate, and it runs once per document, user first. Equal and Has
        /// pass attrs to the Common helpers, and CheckImage lets CompareImage fill the result. The
        /// wrapper keys are added in the order user, reference, property, result. JObject keeps
        /// insertion order, so the serialized text differs from the other checks even though a
        /// lookup by key gives the same values.
        /// </summary>
        public static JObject CheckOpenXmlElementProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, GetPrs.GetPropertiesDelegate getPropertiesDelegate, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            // Here "result" is the inner comparison and "p_result" the outer wrapper;
            // CheckSlideCount uses the two names the other way round.
            JObject result = new JObject();
            JObject p_result = new JObject();
            JObject sPruduct = getPropertiesDelegate(ref userDoc);
            JObject rPruduct = getPropertiesDelegate(ref refDoc);
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    // result goes by ref, so CompareImage can add to the object created above or
                    // replace it outright; the value it leaves behind is what gets wrapped.
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            // The label is fixed whatever the delegate extracts, so a consumer cannot tell two
            // generic checks apart by "property" alone.
            p_result.Add("property", "elementProperties");
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// Compares theme names. themeName is an expected value used by the inline Equal and
        /// NotEqual branches. It is never passed to GetTheme, so both getters extract the same data
        /// whatever themeName is.
        /// </summary>
        public static JObject CheckTheme(ref PresentationDocument userDoc, ref PresentationDocument refDoc, string themeName = "", CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetTheme(ref userDoc);
            JObject rPruduct = GetPrs.GetTheme(ref refDoc);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    // A non-empty themeName switches Equal from document-to-document comparison to
                    // comparison against the parameter. Each reference key becomes true only when
                    // the user's value, as text, exactly equals themeName; the reference value
                    // itself is ignored. Example: reference {"t":"A"}, user {"t":"B"}, themeName
                    // "B" gives {"t":true}. With the default "", the code falls back to
                    // CompareEqual on the two extracted objects.
                    if (themeName.Length > 0)
                    {
                        // The keys come from the reference object. A key present only in the
                        // user's output never shows up in the result, and a key missing from the
                        // user's output yields false, because the indexer returns null and the &&
                        // stops before ToString.
                        foreach (KeyValuePair<string, JToken> p in rPruduct)
                        {
                            if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString() == themeName)
                            {
                                result.Add(p.Key, true);
                            }
                            else
                            {
                                result.Add(p.Key, false);
                            }
                        }
                    }
                    else
                    {
                        result = Common.CompareEqual(sPruduct, rPruduct, null);
                    }
                    break;
                // NotEqual always tests against themeName, even when it is empty. With the default
                // "", any existing user value with non-empty text passes. A key absent from the
                // user's output gives false.
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString() != themeName)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
                // Has ignores themeName. A key is true when the user value exists and its text
                // does not contain the literal "Office 主题" anywhere; a value that has that literal
                // as a substring gives false.
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null && !sPruduct[p.Key].ToString().Contains("Office 主题"))
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "themeName");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Compares slide counts, either between the two documents (Equal) or against a minimum
        /// (GreaterOrEqual). The GetPrs.GetSlideCount getter takes no selection arguments.
        /// </summary>
        public static JObject CheckSlideCount(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideCount = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetSlideCount(ref userDoc);
            JObject rPruduct= GetPrs.GetSlideCount(ref refDoc);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    // Equal replaces p_result outright with CompareEqual's object, and that object
                    // is later stored under "result" of the wrapper.
                    p_result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                // GreaterOrEqual measures the user's count against slideCount, not against the
                // reference count; the reference supplies only the keys. Example: user value "12"
                // with slideCount 10 gives true. With the default slideCount 0, any non-negative
                // count passes.
                case CheckMode.GreaterOrEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // The && keeps int.Parse away from a missing key. A present value whose
                        // text is not an integer throws FormatException, which ends the whole
                        // check with no result object.
                        if (sPruduct[p.Key] != null && int.Parse(sPruduct[p.Key].ToString()) >= slideCount)
                        {
                            p_result.Add(p.Key, true);
                        }
                        else
                        {
                            p_result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "SlideCount");
            result.Add("user", sPruduct);
            result.Add("reference", rPruduct);
            result.Add("result", p_result);
            return result;
        }
        
        /// <summary>
        /// Checks the layout of the listed slides. slideOrders and checkTheme reach both getters
        /// unchanged, so the two extracted objects are built the same way.
        /// </summary>
        public static JObject CheckSlideLayout(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders,  bool checkTheme = false, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetSlideLayout(ref userDoc, slideOrders, checkTheme);
            JObject rPruduct= GetPrs.GetSlideLayout(ref refDoc, slideOrders, checkTheme);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
               
                // Has adds "hasFormat" only when the user's object has at least one child. When it
                // is empty, the key is absent rather than false, so a consumer must treat a
                // missing key as failure.
                case CheckMode.Has:
                    if (sPruduct.HasValues)
                    {
                        result.Add("hasFormat", true);
                    }

                    // With checkTheme, only reference keys whose names contain "theme_name" are
                    // graded. Each is compared with the reference's own value, unlike CheckTheme,
                    // which compares with a parameter. Other keys add nothing in this mode.
                    if (checkTheme)
                    {
                        foreach (KeyValuePair<string, JToken> p in rPruduct)
                        {
                            if (p.Key.ToString().Contains("theme_name"))
                            {
                                if (sPruduct[p.Key] != null && p.Value.ToString() == sPruduct[p.Key].ToString())
                                {
                                    result.Add(p.Key, true);
                                }
                                else
                                {
                                    result.Add(p.Key, false);
                                }
                            }
                        }
                    }
                    break;
            }
            p_result.Add("property", "slideFormat");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Counts layouts (or format types) over the slide range slideBegin..slideEnd, as
        /// GetFormatTypeCount reads them. Equal compares the two documents; GreaterOrEqual tests
        /// the user's number against formatCount.
        /// </summary>
        public static JObject CheckFormatTypeCount(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideBegin, int slideEnd, int formatCount = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetFormatTypeCount(ref userDoc, slideBegin, slideEnd);
            JObject rPruduct= GetPrs.GetFormatTypeCount(ref refDoc, slideBegin, slideEnd);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.GreaterOrEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // Example: formatCount 3 with a user value of "2" gives false, and "3"
                        // gives true. A non-integer value throws FormatException from int.Parse; a
                        // key absent from the user's output gives false.
                        if (sPruduct[p.Key] != null && int.Parse(sPruduct[p.Key].ToString()) >= formatCount)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "countOfFormatType");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// The four boolean switches and slideOrders are forwarded to GetAudioProperties and decide
        /// what it extracts. The comparison does not read them and always calls CompareEqual with
        /// null attrs. Because every parameter after refDoc is optional here, a call with only the
        /// two documents resolves to this overload rather than the one below.
        /// </summary>
        public static JObject CheckAudioProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders = null, 
            bool checkStartCondition = false, bool checkShowWhenStopped = true, bool checkRepeatCount = true , bool checkSlideCount = true, CheckMode mode = CheckMode.Equal)
        {
            JObject p_result = new JObject();
            JObject sPruduct= GetPrs.GetAudioProperties(ref userDoc, slideOrders, checkStartCondition, checkShowWhenStopped, checkRepeatCount, checkSlideCount);
            JObject rPruduct= GetPrs.GetAudioProperties(ref refDoc, slideOrders, checkStartCondition, checkShowWhenStopped, checkRepeatCount, checkSlideCount);
            JObject result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
              
            }
            p_result.Add("property", "AudioProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Selects a single audio shape by slideOrder and shapeName. attrs is handed only to
        /// CompareEqual, never to the getter. The label "AudioName" keeps this result apart from
        /// the list-based overload's "AudioProperties".
        /// </summary>
        public static JObject CheckAudioProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string shapeName, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject p_result = new JObject();
            JObject sPruduct= GetPrs.GetAudioProperties(ref userDoc, slideOrder, shapeName);
            JObject rPruduct= GetPrs.GetAudioProperties(ref refDoc, slideOrder, shapeName);
            JObject result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "AudioName");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// The video counterpart of the single-shape audio check: it picks the shape by slideOrder
        /// and shapeName, only Equal is handled, and attrs narrows just the comparison.
        /// </summary>
        public static JObject CheckVideoProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string shapeName, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject p_result = new JObject();
            JObject sPruduct= GetPrs.GetVideoProperties(ref userDoc, slideOrder, shapeName);
            JObject rPruduct= GetPrs.GetVideoProperties(ref refDoc, slideOrder, shapeName);
            JObject result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "VideoName");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Compares title text styles of the masters named in themeNames. attrs goes to both the
        /// getter and CompareEqual, so it shapes the extraction as well as the comparison.
        /// </summary>
        public static JObject CheckTitleStyle(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetTitleStyle(ref userDoc, themeNames, attrs);
            JObject rPruduct = GetPrs.GetTitleStyle(ref refDoc, themeNames, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "titleStyle");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// The same flow as CheckTitleStyle for body styles; attrs again reaches both GetBodyStyle
        /// and CompareEqual.
        /// </summary>
        public static JObject CheckBodyStyle(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetBodyStyle(ref userDoc, themeNames, attrs);
            JObject rPruduct = GetPrs.GetBodyStyle(ref refDoc, themeNames, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "bodyStyle");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Unlike the title and body checks, GetOtherStyle receives only themeNames. attrs affects
        /// only CompareEqual, so the user and reference objects keep every key the getter produces.
        /// </summary>
        public static JObject CheckOtherStyle(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetOtherStyle(ref userDoc, themeNames);
            JObject rPruduct = GetPrs.GetOtherStyle(ref refDoc, themeNames);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "otherStyle");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// Compares slide backgrounds for the listed slide numbers, either by value (Equal) or
        /// through CompareImage. The label "formatBackground" is shared with
        /// CheckBackgroundPropertiesInFormat, so the label alone does not tell a consumer which
        /// check produced the result.
        /// </summary>
        public static JObject CheckBackgroundPropertiesInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slides, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetBackgroundPropertiesInSlide(ref userDoc, slides);
            JObject rPruduct = GetPrs.GetBackgroundPropertiesInSlide(ref refDoc, slides);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("property", "formatBackground");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Selects the background of the layout named formatName under the masters in themeNames,
        /// with the same two modes as the slide version.
        /// </summary>
        public static JObject CheckBackgroundPropertiesInFormat(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetBackgroundPropertiesInFormat(ref userDoc, themeNames, formatName);
            JObject rPruduct = GetPrs.GetBackgroundPropertiesInFormat(ref refDoc, themeNames, formatName);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("property", "formatBackground");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// Compares backgrounds of the slide masters listed in themeNames. Equal compares values;
        /// Has only tests presence.
        /// </summary>
        public static JObject CheckBackgroundPropertiesInSlideMaster(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetBackgroundPropertiesInSlideMaster(ref userDoc, themeNames);
            JObject rPruduct = GetPrs.GetBackgroundPropertiesInSlideMaster(ref refDoc, themeNames);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    // Has marks each reference key true when the user object has that key at all,
                    // whatever the value. A key holding JSON null still counts, because the
                    // Newtonsoft indexer returns a null-typed JValue rather than a C# null.
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "slideMasterBackground");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Locates a SmartArt frame on slideOrder by the rectangle tlx, tly, brx, bry and by
        /// graphicFrameOrder, all forwarded unchanged; the defaults apply only when the caller
        /// omits them. Only Equal is handled.
        /// </summary>
        public static JObject CheckSmartArtData(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000, int graphicFrameOrder = 1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtData(ref userDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject rPruduct = GetPrs.GetSmartArtData(ref refDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "smartArtData");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Its default top-left corner is 0,0, where CheckSmartArtData defaults to -360000, so the
        /// two checks search different default rectangles unless the caller passes the bounds.
        /// smartArtOrder selects among the matching frames.
        /// </summary>
        public static JObject CheckHyperlinkInSmartArt(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12552000, int bry = 7218000, 
            int smartArtOrder = 1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetHyperlinkInSmartArt(ref userDoc, slideOrder, tlx, tly, brx, bry, smartArtOrder);
            JObject rPruduct = GetPrs.GetHyperlinkInSmartArt(ref refDoc, slideOrder, tlx, tly, brx, bry, smartArtOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "smartArtShapeLink");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// Adds text and paraOrder to the SmartArt selection so that the link of one paragraph is
        /// read. The default bottom-right here, 12192000 by 6858000, differs from the 12552000 by
        /// 7218000 the other SmartArt checks use.
        /// </summary>
        public static JObject CheckSmartArtParagraphLink(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12192000, int bry = 6858000, 
            int smartArtOrder = 1, string text = "", int paraOrder = 1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtParagraphLink(ref userDoc, slideOrder, tlx, tly, brx, bry, smartArtOrder, text, paraOrder);
            JObject rPruduct = GetPrs.GetSmartArtParagraphLink(ref refDoc, slideOrder, tlx, tly, brx, bry, smartArtOrder, text, paraOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "smartArtParagraphLink");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Compares the sections listed in sectionOrders. Only Equal is handled, with attrs
        /// narrowing the comparison.
        /// </summary>
        public static JObject CheckSectionSetting(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> sectionOrders, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSectionSetting(ref userDoc, sectionOrders);
            JObject rPruduct = GetPrs.GetSectionSetting(ref refDoc, sectionOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "sections");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Reads the animations of one shape, found by text, elementType, elementNames and
        /// elementOrder, within the timing sequence sequenceTimeNodeOrder. The final true is
        /// hard-coded for both getters, so callers cannot change that GetShapeAnimations flag from
        /// here.
        /// </summary>
        public static JObject CheckShapeAnimationsInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, 
            int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapeAnimations( ref userDoc, slideOrder, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders, true);
            JObject rPruduct = GetPrs.GetShapeAnimations(ref refDoc, slideOrder, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders, true);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    // Has requires more than one top-level property in the user's object and does
                    // not read the reference. Example: {"a":1} gives false and {"a":1,"b":2} gives
                    // true, so an object holding a single entry counts as having no animation.
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// The R variant selects by animationOrders where the plain one uses
        /// parallelTimeNodeOrders, and likewise hard-codes true as the getter's last argument. Has
        /// follows the same more-than-one-property rule.
        /// </summary>
        public static JObject CheckShapeAnimationsInSlideR(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder,
            int sequenceTimeNodeOrder, List<int> animationOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapeAnimationsR(ref userDoc, slideOrder, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, animationOrders, true);
            JObject rPruduct = GetPrs.GetShapeAnimationsR(ref refDoc, slideOrder, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, animationOrders, true);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Finds the picture by rectangle and elementOrder instead of by text or name. Unlike the
        /// shape checks, no extra flag is passed to the getter. Has uses the same Count &gt; 1
        /// test.
        /// </summary>
        public static JObject CheckPictureAnimationsInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetPictureAnimations(ref userDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct = GetPrs.GetPictureAnimations(ref refDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Same arguments as CheckPictureAnimationsInSlide but routed to GetPictureAnimationsR; the
        /// two differ only in which getter builds the objects.
        /// </summary>
        public static JObject CheckPictureAnimationsInSlideR(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetPictureAnimationsR(ref userDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct = GetPrs.GetPictureAnimationsR(ref refDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Tables are matched by both optional text and the rectangle, with the default "" text
        /// forwarded as is. Equal and Has behave as in the other animation checks.
        /// </summary>
        public static JObject CheckTableAnimationsInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string text = "", int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetTableAnimations(ref userDoc, slideOrder, text, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct = GetPrs.GetTableAnimations(ref refDoc, slideOrder, text, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Charts are matched by rectangle and elementOrder alone; there is no text argument.
        /// </summary>
        public static JObject CheckChartAnimationsInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetChartAnimations( ref userDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct= GetPrs.GetChartAnimations( ref refDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// The R counterpart of CheckChartAnimationsInSlide, calling GetChartAnimationsR with
        /// identical arguments for both documents.
        /// </summary>
        public static JObject CheckChartAnimationsInSlideR(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetChartAnimationsR( ref userDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct= GetPrs.GetChartAnimationsR( ref refDoc, slideOrder, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// SmartArt is picked by elementType, elementNames and elementOrder rather than by a
        /// rectangle, and no text filter is passed.
        /// </summary>
        public static JObject CheckSmartArtAnimationsInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string elementType, List<string> elementNames, int elementOrder,
            int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtAnimations( ref userDoc, slideOrder, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct =GetPrs.GetSmartArtAnimations( ref refDoc, slideOrder, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            
            return p_result;
        }

        /// <summary>
        /// Mirrors CheckSmartArtAnimationsInSlide but extracts through GetSmartArtAnimationsR.
        /// </summary>
        public static JObject CheckSmartArtAnimationsInSlideR(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string elementType, List<string> elementNames, int elementOrder,
            int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtAnimationsR( ref userDoc, slideOrder, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct =GetPrs.GetSmartArtAnimationsR( ref refDoc, slideOrder, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            
            return p_result;
        }
        
        /// <summary>
        /// Reads shape animations on a layout (formatName under themeNames) instead of on a slide.
        /// withBackgroundAnimations, true by default, is forwarded so the getter can include or
        /// leave out background-related animations.
        /// </summary>
        public static JObject CheckShapeAnimationsInFormat(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, string text, string elementType, List<string> elementNames, int elementOrder,
            int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders = null, bool withBackgroundAnimations = true, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapeAnimationsInFormat(ref userDoc, themeNames, formatName, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders, withBackgroundAnimations);
            JObject rPruduct = GetPrs.GetShapeAnimationsInFormat(ref refDoc, themeNames, formatName, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders, withBackgroundAnimations);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);

            return p_result;
        }

        /// <summary>
        /// The R variant has no withBackgroundAnimations parameter; everything else is forwarded as
        /// in CheckShapeAnimationsInFormat.
        /// </summary>
        public static JObject CheckShapeAnimationsInFormatR(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, string text, string elementType, List<string> elementNames, int elementOrder,
            int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapeAnimationsInFormatR(ref userDoc, themeNames, formatName, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct = GetPrs.GetShapeAnimationsInFormatR(ref refDoc, themeNames, formatName, text, elementType, elementNames, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);

            return p_result;
        }


        /// <summary>
        /// Picture animations on the layout named formatName, located by rectangle, elementOrder
        /// and timing-node arguments. Has uses the same Count &gt; 1 rule on the user object only.
        /// </summary>
        public static JObject CheckPictureAnimationsInFormat(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7210000,
            int elementOrder = 1, int sequenceTimeNodeOrder = 1, List<int> parallelTimeNodeOrders = null, List<string> checkAttrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetPictureAnimationsInFormat(ref userDoc, themeNames, formatName, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject rPruduct= GetPrs.GetPictureAnimationsInFormat(ref refDoc, themeNames, formatName, tlx, tly, brx, bry, elementOrder, sequenceTimeNodeOrder, parallelTimeNodeOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, checkAttrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.Count > 1)
                    {
                        result.Add("hasAnimation", true);
                    }
                    else
                    {
                        result.Add("hasAnimation", false);
                    }
                    break;
            }
            p_result.Add("property", "elementAnimations");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);

            return p_result;
        }

        /// <summary>
        /// Compares slide transitions over slideStartNumber..slideEndNumber. It shares the label
        /// "transition" with CheckTransitionProperties.
        /// </summary>
        public static JObject CheckTransition(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideStartNumber, int slideEndNumber, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetTransition(ref userDoc, slideStartNumber, slideEndNumber);
            JObject rPruduct= GetPrs.GetTransition(ref refDoc, slideStartNumber, slideEndNumber);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "transition");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Equal compares auto-advance times between the documents. GreaterOrEqual instead tests
        /// each user value against the time threshold.
        /// </summary>
        public static JObject CheckAutoSwitchTime(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideStart, int slideEnd, double time = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetAutoSwitchTime(ref userDoc, slideStart, slideEnd);
            JObject rPruduct= GetPrs.GetAutoSwitchTime(ref refDoc, slideStart, slideEnd);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.GreaterOrEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // double.Parse accepts fractional text. Example: time 2.5 with a user
                        // value "3" gives true, and "2" gives false. Text that is not a number
                        // throws FormatException, and a missing key gives false.
                        if (sPruduct[p.Key] != null && double.Parse(sPruduct[p.Key].ToString()) >= time)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "autoSwitchTime");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// A whole-presentation setting: the getter takes no selection arguments, and only Equal is
        /// handled.
        /// </summary>
        public static JObject CheckLoopPlay(ref PresentationDocument userDoc, ref PresentationDocument refDoc, CheckMode mode=CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetLoopPlay(ref userDoc);
            JObject rPruduct = GetPrs.GetLoopPlay(ref refDoc);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "loop");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Compares comments over slideBegin..slideEnd; both bounds go to GetComments unchanged.
        /// </summary>
        public static JObject CheckComments(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideBegin, int slideEnd, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetComments(ref userDoc, slideBegin, slideEnd);
            JObject rPruduct = GetPrs.GetComments(ref refDoc, slideBegin, slideEnd);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "comments");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Compares speaker notes over slideStart..slideEnd with CompareEqual and null attrs.
        /// </summary>
        public static JObject CheckNotes(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideStart, int slideEnd, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetNotes(ref userDoc, slideStart, slideEnd);
            JObject rPruduct = GetPrs.GetNotes(ref refDoc, slideStart, slideEnd);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "notes");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Checks the SmartArt style of the frame chosen by rectangle and graphicFrameOrder.
        /// smartArtStyle is the expected value for NotEqual and Contain only; Equal compares the
        /// documents.
        /// </summary>
        public static JObject CheckSmartArtStyle(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int graphicFrameOrder = 1, string smartArtStyle = "", CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtStyle(ref userDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject rPruduct = GetPrs.GetSmartArtStyle(ref refDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // NotEqual is true when the user value exists and its text differs from
                        // smartArtStyle. With the default "", any non-empty style passes.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString() != smartArtStyle)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
                case CheckMode.Contain:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // Contain is a substring test. string.Contains("") is true for any string,
                        // so with the default smartArtStyle every key present in the user object
                        // passes.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Contains(smartArtStyle))
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "SmartArtStyle");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// The colour counterpart of CheckSmartArtStyle, with the same frame selection and the same
        /// three modes.
        /// </summary>
        public static JObject CheckSmartArtColor(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000,
            int graphicFrameOrder = 1, string color = "", CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtColor(ref userDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject rPruduct = GetPrs.GetSmartArtColor(ref refDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // NotEqual here also requires non-empty text, so an empty user value gives
                        // false even when color is non-empty. Example: color "x" with user ""
                        // gives false, and user "y" gives true.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Length > 0 && sPruduct[p.Key].ToString() != color)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
                case CheckMode.Contain:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // As in the style check, an empty color makes Contain true for every key
                        // the user object has.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Contains(color))
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "SmartArtColor");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Theme name per listed slide. The three inline or helper branches compare against
        /// different things: themeName, the reference, or a fixed literal.
        /// </summary>
        public static JObject CheckThemeOfSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, string themeName = "", CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetThemeOfSlide(ref userDoc, slideOrders);
            JObject rPruduct = GetPrs.GetThemeOfSlide(ref refDoc, slideOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    // With a non-empty themeName, Equal is a substring test, unlike the exact
                    // match in CheckTheme. Example: a user value "Blue Wave" with themeName "Blue"
                    // gives true. An empty themeName falls back to CompareEqual.
                    if (themeName.Length > 0)
                    {
                        foreach (KeyValuePair<string, JToken> p in rPruduct)
                        {
                            if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Contains(themeName))
                            {
                                result.Add(p.Key, true);
                            }
                            else
                            {
                                result.Add(p.Key, false);
                            }
                        }
                    }
                    else
                    {
                        result = Common.CompareEqual(sPruduct, rPruduct, null);
                    }
                    break;
                case CheckMode.NotEqual:
                    // NotEqual ignores themeName and hands the two documents' objects to
                    // Common.CompareNotEqual.
                    result = Common.CompareNotEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.Has:
                    // Has ignores themeName and marks a slide true when its theme text exists and
                    // does not contain the literal "Office 主题".
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null && !sPruduct[p.Key].ToString().Contains("Office 主题"))
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "themeOfSlide");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Finds a table on slideOrder by text, rectangle and tableOrder. attrs goes to the getter
        /// and to the comparer, and Has delegates to CompareHas.
        /// </summary>
        public static JObject CheckTablePropertiesInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int  slideOrder,string text, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, 
            int tableOrder = 1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetTablePropertiesInSlide(ref userDoc, slideOrder, text, tlx, tly, brx, bry, tableOrder, attrs);
            JObject rPruduct= GetPrs.GetTablePropertiesInSlide(ref refDoc, slideOrder, text, tlx, tly, brx, bry, tableOrder, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "tableProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Reads the cells from row rowStart, column colStart through row rowEnd, column colEnd of
        /// table tableOrder. The bounds are passed as given, and attrs both limits extraction and
        /// narrows CompareEqual.
        /// </summary>
        public static JObject CheckTableCellProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tableOrder, int rowStart, int colStart, int rowEnd, int colEnd, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetTableCellProperties(ref userDoc, slideOrder, tableOrder, rowStart, colStart, rowEnd, colEnd, attrs);
            JObject rPruduct = GetPrs.GetTableCellProperties(ref refDoc, slideOrder, tableOrder, rowStart, colStart, rowEnd, colEnd, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "tableCellContent");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// customShowName selects the show in both documents. Equal compares them; Has only checks
        /// that the user's value has non-empty text.
        /// </summary>
        public static JObject CheckCustomShow(ref PresentationDocument userDoc, ref PresentationDocument refDoc, string customShowName, CheckMode mode=CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetCustomShow(ref userDoc, customShowName);
            JObject rPruduct = GetPrs.GetCustomShow(ref refDoc, customShowName);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // Both a missing key and a present value with empty text give false.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Length > 0)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "customShow");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Font colour of a placeholder found by text, holderType, holderNames and holderOrder on
        /// the listed slides. Only Equal is handled, always with null attrs, so no subset of colour
        /// fields can be chosen.
        /// </summary>
        public static JObject CheckColor(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, string text, string holderType, List<string> holderNames, int holderOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetColor(ref userDoc, slideOrders, text, holderType, holderNames, holderOrder);
            JObject rPruduct= GetPrs.GetColor(ref refDoc, slideOrders, text, holderType, holderNames, holderOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "fontColor");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Hyperlink of one element on slideOrder, chosen by text, phType, elementNames and
        /// elementOrder. hlinkType goes only to the getter, while attrs goes only to CompareEqual.
        /// </summary>
        public static JObject CheckHyperlink(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string text = "", string phType = "" , List<string> elementNames = null, int elementOrder = 1, string hlinkType = "", List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetHyperlink(ref userDoc, slideOrder, text, phType, elementNames, elementOrder, hlinkType);
            JObject rPruduct = GetPrs.GetHyperlink(ref refDoc, slideOrder, text, phType, elementNames, elementOrder, hlinkType);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "Hyperlink");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Shape properties on the listed slides. attrs reaches the getter as well as CompareEqual
        /// or CompareHas, so the same list shapes both extraction and grading.
        /// </summary>
        public static JObject CheckShapePropertiesInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List <int> slideOrders, string text = "", string phType = "", List<string> elementNames = null, int shapeOrder=1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetShapeProperties(ref userDoc, slideOrders, text, phType, elementNames, shapeOrder,attrs);
            JObject rPruduct= GetPrs.GetShapeProperties(ref refDoc, slideOrders, text, phType, elementNames, shapeOrder,attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "shapeProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Layout-level shape check. ele_list plays the role that attrs plays elsewhere, going to
        /// both the getter and CompareEqual. Only Equal is handled.
        /// </summary>
        public static JObject CheckShapePropertiesInSlideLayout(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, string text, string ph_type, List<string> element_names,  int shapeOrder = 1, List<string> ele_list = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapePropertiesInSlideLayout(ref userDoc, themeNames, formatName, text, ph_type, element_names, shapeOrder, ele_list);
            JObject rPruduct = GetPrs.GetShapePropertiesInSlideLayout(ref refDoc, themeNames, formatName, text, ph_type, element_names, shapeOrder, ele_list);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, ele_list);
                    break;
            }
            p_result.Add("property", "shapeProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Master-level shape check with the same ele_list use as the layout version, plus a Has
        /// mode through CompareHas.
        /// </summary>
        public static JObject CheckShapePropertiesInSlideMaster(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string text, string ph_type, List<string> element_names, int shapeOrder = 1, List<string> ele_list = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetShapePropertiesInSlideMaster(ref userDoc, themeNames, text, ph_type, element_names, shapeOrder, ele_list);
            JObject rPruduct = GetPrs.GetShapePropertiesInSlideMaster(ref refDoc, themeNames, text, ph_type, element_names, shapeOrder, ele_list);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, ele_list);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, ele_list);
                    break;
            }
            p_result.Add("property", "shapeProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Selects a chart series by seriesText and seriesIndexes, which defaults to -1, and
        /// forwards both unchanged. attrs narrows only the comparison.
        /// </summary>
        public static JObject CheckChartSeriesLayout(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, 
            int graphicFrameOrder = 1, string seriesText="", int seriesIndexes = -1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetChartSeriesLayout(ref userDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder, seriesText, seriesIndexes);
            JObject rPruduct = GetPrs.GetChartSeriesLayout(ref refDoc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder, seriesText, seriesIndexes);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "chartLayout");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// Reads chart data values for the series chosen by seriesText and seriesOrder, which
        /// defaults to 0 where the layout check defaults to -1. Only Equal with null attrs is
        /// handled.
        /// </summary>
        public static JObject CheckChartData(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int chartOrder = 1,
            string seriesText = "", int seriesOrder = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetChartData(ref userDoc, slideOrder, tlx, tly, brx, bry, chartOrder, seriesText, seriesOrder);
            JObject rPruduct = GetPrs.GetChartData(ref refDoc, slideOrder, tlx, tly, brx, bry, chartOrder, seriesText, seriesOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "chartData");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// The rectangle arguments have no defaults here, so every call must give tlx, tly, brx and
        /// bry. Equal compares the label settings; Contain sums selected flags, as below.
        /// </summary>
        public static JObject CheckChartDataLabels(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx , int tly , int brx , int bry ,int chartOrder = 1 , string seriesText = "",
            int seriesIndex = 0, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetChartDataLabels(ref userDoc, slideOrder, tlx, tly, brx, bry, chartOrder, seriesText, seriesIndex);
            JObject rPruduct = GetPrs.GetChartDataLabels(ref refDoc, slideOrder, tlx, tly, brx, bry, chartOrder, seriesText, seriesIndex);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Contain:
                    // Contain totals the integer values of the attrs keys separately for the user
                    // (u) and the reference (r). A key missing from one side adds 0 to that side,
                    // and non-integer text throws FormatException.
                    int u = 0 , r = 0;
                    if (attrs != null)
                    {
                        foreach (string key in attrs)
                        {
                            if (sPruduct[key] != null)
                            {
                                u += int.Parse(sPruduct[key].ToString());
                            }

                            if (rPruduct[key] != null)
                            {
                                r += int.Parse(rPruduct[key].ToString());
                            }
                        }
                    }
                    
                    // The check passes only when the user total is positive and equals the
                    // reference total. Example: attrs ["a","b"], user a=1, b=0 and reference a=0,
                    // b=1 give u=1 and r=1, so it passes even though different keys are set. With
                    // null attrs both totals stay 0 and the result is false.
                    if (u > 0 && u == r)
                    {
                        result.Add("showPerecentOrValue", true);
                    }
                    else
                    {
                        result.Add("showPerecentOrValue", false);
                    }

                    break;
            }

            p_result.Add("property", "dataLabel");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// SmartArt layout part of the frame chosen by rectangle and graphicFrameOrder. Has marks a
        /// key true when the user value exists with non-empty text, much like CheckCustomShow.
        /// </summary>
        public static JObject CheckSmartArtLayoutPart(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx=0,int tly=0, int brx=12192000, int bry=6858000, int graphicFrameOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetSmartArtLayoutPart(ref userDoc, slideOrder, tlx, tly, brx, bry,graphicFrameOrder);
            JObject rPruduct = GetPrs.GetSmartArtLayoutPart(ref refDoc, slideOrder, tlx, tly, brx, bry,graphicFrameOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString().Length > 0)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "smartArtLayout");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }


        /// <summary>
        /// themeName is a selector handed to both getters, not an expected value; the comparison
        /// sees only what GetThemeNameOfSlideMaster returns. Has goes through CompareHas with null
        /// attrs.
        /// </summary>
        public static JObject CheckThemeNameOfSlideMaster(ref PresentationDocument userDoc, ref PresentationDocument refDoc, string themeName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetThemeNameOfSlideMaster(ref userDoc, themeName);
            JObject rPruduct= GetPrs.GetThemeNameOfSlideMaster(ref refDoc, themeName);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "themeNameOfSlideMaster");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Compares the slide-number-with-transition data for slideStartNumber..slideEndNumber
        /// using CompareEqual with null attrs.
        /// </summary>
        public static JObject CheckSlideNumberWithTransition(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideStartNumber, int slideEndNumber, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetSlideNumberWithTransition(ref userDoc, slideStartNumber, slideEndNumber);
            JObject rPruduct= GetPrs.GetSlideNumberWithTransition(ref refDoc, slideStartNumber, slideEndNumber);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "slideNumberWithTransition");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Looks for text on slides slideBegin..slideEnd. regularMatch is forwarded so the getter
        /// decides whether text is matched as a pattern; this method compares only what comes back.
        /// </summary>
        public static JObject CheckHasTextInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideBegin, int slideEnd, string text, bool regularMatch=false, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetHasTextInSlide(ref userDoc, slideBegin, slideEnd, text, regularMatch);
            JObject rPruduct= GetPrs.GetHasTextInSlide(ref refDoc, slideBegin, slideEnd, text, regularMatch);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "hasTextInSlide");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Equal compares the counts of transition kinds over the range. GreaterOrEqual requires
        /// the user count to reach transitionCount, with the same int.Parse rules as the other
        /// count checks. Example: transitionCount 2 with a user value "3" gives true.
        /// </summary>
        public static JObject CheckCountOfTransitionWay(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideStartNumber, int slideEndNumber, int transitionCount = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetCountOfTransitionWay(ref userDoc, slideStartNumber, slideEndNumber);
            JObject rPruduct= GetPrs.GetCountOfTransitionWay(ref refDoc, slideStartNumber, slideEndNumber);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.GreaterOrEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        if (sPruduct[p.Key] != null && int.Parse(sPruduct[p.Key].ToString()) >= transitionCount)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "countOfTransitionWay");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Picture properties on one slide, located by rectangle. Equal and Has use attrs, and
        /// CheckImage hands off to CompareImage.
        /// </summary>
        public static JObject CheckPicturePropertiesInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetPicturePropertiesInSlide(ref userDoc, slideOrder, tlx, tly, brx, bry, attrs);
            JObject rPruduct= GetPrs.GetPicturePropertiesInSlide(ref refDoc, slideOrder, tlx, tly, brx, bry, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.NotEmpty:
                    // NotEmpty is true only when both objects have at least one child. Example:
                    // user {} with a non-empty reference gives false. Values are not compared at
                    // all.
                    result.Add("not_empty", sPruduct.HasValues && rPruduct.HasValues);
                    break;
            }
            p_result.Add("property", "pictureProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// This overload selects the layout by themeNames and formatName. The slideOrder overload
        /// below has an int third parameter instead of List&lt;string&gt;, and overload resolution
        /// picks between them on that argument's type.
        /// </summary>
        public static JObject CheckPicturePropertiesInSlideLayout(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, string formatName, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();           
            JObject sPruduct= GetPrs.GetPicturePropertiesInSlideLayout(ref userDoc, themeNames,formatName, tlx, tly, brx, bry, attrs);
            JObject rPruduct= GetPrs.GetPicturePropertiesInSlideLayout(ref refDoc, themeNames, formatName, tlx, tly, brx, bry, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("property", "pictureProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Here the layout is reached through slideOrder, presumably the layout used by that slide
        /// as GetPrs resolves it, with the same Equal and CheckImage modes as the name-based
        /// overload.
        /// </summary>
        public static JObject CheckPicturePropertiesInSlideLayout(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();           
            JObject sPruduct= GetPrs.GetPicturePropertiesInSlideLayout(ref userDoc, slideOrder, tlx, tly, brx, bry, attrs);
            JObject rPruduct= GetPrs.GetPicturePropertiesInSlideLayout(ref refDoc, slideOrder, tlx, tly, brx, bry, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("property", "pictureProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Master-level pictures. Has writes "values": true or false depending only on whether the
        /// user object has any children; the reference is not read.
        /// </summary>
        public static JObject CheckPicturePropertiesInSlideMaster(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<string> themeNames, int tlx = -360000, int tly = -360000, int brx = 12552000, int bry = 7218000, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();           
            JObject sPruduct= GetPrs.GetPicturePropertiesInSlideMaster(ref userDoc, themeNames, tlx, tly, brx, bry, attrs);
            JObject rPruduct= GetPrs.GetPicturePropertiesInSlideMaster(ref refDoc, themeNames, tlx, tly, brx, bry, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    if (sPruduct.HasValues)
                    {
                        result.Add("values", true);
                    }
                    else
                    {
                        result.Add("values", false);
                    }
                    break;
                case CheckMode.CheckImage:
                    Common.CompareImage(sPruduct, rPruduct, ref result);
                    break;
            }
            p_result.Add("property", "pictureProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Slide-show play mode is a presentation-wide setting: no selection arguments, Equal only,
        /// null attrs.
        /// </summary>
        public static JObject CheckPlayMode(ref PresentationDocument userDoc, ref PresentationDocument refDoc, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetPlayMode(ref userDoc);
            JObject rPruduct = GetPrs.GetPlayMode(ref refDoc);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "playMode");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// actionName, "" by default, is forwarded to both getters as a filter; only Equal is
        /// handled.
        /// </summary>
        public static JObject CheckActionButtonInSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, string actionName = "", CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetActionButtonInSlide(ref userDoc, slideOrder,actionName);
            JObject rPruduct= GetPrs.GetActionButtonInSlide(ref refDoc, slideOrder, actionName);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "actionButton");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Fonts of one shape on the listed slides. The shape selectors go to GetFont, and attrs is
        /// used only by CompareEqual or CompareNotEqual. The label "paragraphProperties" does not
        /// match the method name, so consumers should key on it as written.
        /// </summary>
        public static JObject CheckFont(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, string text = "", string shapeType = "", List<string> shapeNames = null, int shapeOrder=1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetFont(ref userDoc, slideOrders, text, shapeType,shapeNames, shapeOrder);
            JObject rPruduct= GetPrs.GetFont(ref refDoc, slideOrders, text, shapeType,shapeNames, shapeOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.NotEqual:
                    result = Common.CompareNotEqual(sPruduct, rPruduct,attrs);
                    break;
            }
            p_result.Add("property", "paragraphProperties");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Unlike CheckFont, every selector (text, shapeType, shapeNames, shapeOrder) is required.
        /// Only Equal is handled, with attrs narrowing the comparison.
        /// </summary>
        public static JObject CheckBold(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, string text, string shapeType, List<string> shapeNames, int shapeOrder, List<string> attrs=null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetBold(ref userDoc, slideOrders, text, shapeType,shapeNames, shapeOrder);
            JObject rPruduct= GetPrs.GetBold(ref refDoc, slideOrders, text, shapeType,shapeNames, shapeOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "fontBoldOfPlaceholder");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        public static JObject CheckFontSize(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, string text, string phType, List<string> elementNames, int shapeOrder, int fontSize =11, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetFontSize(ref userDoc, slideOrders, text, phType, elementNames, shapeOrder);
            JObject rPruduct= GetPrs.GetFontSize(ref refDoc, slideOrders, text, phType, elementNames, shapeOrder);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // NotEqual compares text against fontSize.ToString(). Example: a user
                        // value "24" with fontSize 11 gives true, and "11" gives false. Only the
                        // exact text form counts, so "11.0" would count as different.
                        if (sPruduct[p.Key] != null && sPruduct[p.Key].ToString() != fontSize.ToString())
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
                case CheckMode.GreaterOrEqual:
                    foreach (KeyValuePair<string, JToken> p in rPruduct)
                    {
                        // GreaterOrEqual parses the user value as an integer. Example: "12"
                        // against the default 11 gives true. Text that is not an integer throws
                        // FormatException; a missing key gives false.
                        if (sPruduct[p.Key] != null && int.Parse(sPruduct[p.Key].ToString())>=fontSize)
                        {
                            result.Add(p.Key, true);
                        }
                        else
                        {
                            result.Add(p.Key, false);
                        }
                    }
                    break;
            }
            p_result.Add("property", "fontSize");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Transition properties for the listed slides. attributeNames is given only to
        /// CompareEqual, so the getters always extract the full set.
        /// </summary>
        public static JObject CheckTransitionProperties(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, List<string> attributeNames = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct= GetPrs.GetTransitionProperties(ref userDoc, slideOrders);
            JObject rPruduct= GetPrs.GetTransitionProperties(ref refDoc, slideOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attributeNames);
                    break;
            }
            p_result.Add("property", "transition");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// Checks for layouts by themeName and formatNames. checkCount is forwarded so the getter
        /// can include counts, which CompareEqual then compares along with everything else.
        /// </summary>
        public static JObject CheckHasFormat(ref PresentationDocument userDoc, ref PresentationDocument refDoc, string themeName ="", List<string> formatNames = null, bool checkCount = false, CheckMode mode = CheckMode.Equal)
        {
            JObject p_result = new JObject();
            JObject sPruduct = GetPrs.GetHasFormat(ref userDoc, themeName, formatNames,  checkCount);
            JObject rPruduct = GetPrs.GetHasFormat(ref refDoc, themeName, formatNames,  checkCount);
            JObject result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
            }
            p_result.Add("property", "hasFormat");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Pictures on a notes page. Its default rectangle is 0,0 to 6858000,9144000, not the slide
        /// defaults used elsewhere. Equal passes null to CompareEqual instead of attrs, while Has
        /// passes attrs to CompareHas.
        /// </summary>
        public static JObject CheckPicturePropertiesInNotesSlide(ref PresentationDocument userDoc, ref PresentationDocument refDoc, int slideOrder, int tlx = 0, int tly = 0, int brx = 6858000, int bry = 9144000, int pictureOrder = 1, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetPicturePropertiesInNotesSlide(ref userDoc, slideOrder, tlx, tly, brx, bry, pictureOrder,attrs);
            JObject rPruduct = GetPrs.GetPicturePropertiesInNotesSlide(ref refDoc, slideOrder, tlx, tly, brx, bry, pictureOrder, attrs);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, null);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "pictureSize");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }
        
        /// <summary>
        /// attrs is required here but goes only to the comparer. GetColorScheme receives just
        /// slideOrders.
        /// </summary>
        public static JObject CheckColorScheme(ref PresentationDocument userDoc, ref PresentationDocument refDoc, List<int> slideOrders, List<string> attrs, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject sPruduct = GetPrs.GetColorScheme(ref userDoc, slideOrders);
            JObject rPruduct = GetPrs.GetColorScheme(ref refDoc, slideOrders);
            JObject p_result = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    result = Common.CompareEqual(sPruduct, rPruduct, attrs);
                    break;
                case CheckMode.Has:
                    result = Common.CompareHas(sPruduct, rPruduct, attrs);
                    break;
            }
            p_result.Add("property", "colorScheme");
            p_result.Add("user", sPruduct);
            p_result.Add("reference", rPruduct);
            p_result.Add("result", result);
            return p_result;
        }

        /// <summary>
        /// Checks for a file on disk instead of in a document. No "user" or "reference" keys are
        /// added; the wrapper holds only "property" and "result".
        /// </summary>
        public static JObject CheckFileExists(string file_path, string file_name)
        {
            JObject pResult = new JObject();
            JObject result = new JObject();
            // The path is built by plain concatenation with no separator added, so file_path must
            // end with one. Example: "out/" + "a.pptx" checks "out/a.pptx", while "out" + "a.pptx"
            // checks "outa.pptx". File.Exists returns false rather than throwing for a missing or
            // malformed path.
            result.Add("result", System.IO.File.Exists(file_path + file_name));
            pResult.Add("property", "FileExists");
            pResult.Add("result", result);
            return pResult;
        }
    }
}
