/*
 * Reads parts of an open presentation and returns what it finds as Newtonsoft JObject results. The
 * animation lookups first resolve a target element id: a SmartArt graphic frame on a slide, or a
 * shape or picture on a slide layout. They then pass that id, with the matching slide or layout
 * timing tree, to Common's animation readers, and the "R" variants call GetAnimationAttributesR
 * instead of GetAnimationAttributes. Comments and notes are collected over a slide range and keyed
 * by slide number. Audio and video readers find a media picture by name and merge its timing
 * attributes with picture metadata. SmartArt style and colour readers follow the graphic frame's
 * relationship ids into the diagram style and colour parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using System.Collections;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using GraphicFrame = DocumentFormat.OpenXml.Presentation.GraphicFrame;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using Comment = DocumentFormat.OpenXml.Presentation.Comment;

namespace Ppt
{
    /// <summary>
    /// 这个类是获取OpenXml文件中的内容，按类型和动画分类
    /// </summary>
    public partial class GetPrs
    {
        /// <summary>
        /// 获取SmartArt的动画类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static JObject GetSmartArtAnimations(ref PresentationDocument doc, int slideOrder, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Starts empty so that a SmartArt frame that cannot be found gives an empty object
            // rather than null. Timing is read from the slide itself, not from its layout.
            JObject jo = new JObject();
            Timing timing = Common.GetTiming(ref doc, slideOrder);
            string grapicFrameId = GetSmartArtId(ref doc, slideOrder, elementType, elementNames, elementOrder);
            // An empty id means no SmartArt frame matched the type, names and order, so the
            // animation reader is skipped and the empty object is returned.
            if (grapicFrameId.Length > 0)
            {
                // The last argument is fixed to true here, whereas GetShapeAnimationsInFormat lets
                // its caller choose the value passed in this position.
                jo = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, grapicFrameId, true);
            }
            return jo;
        }
        /// <summary>
        /// 获取SmartArt的动画类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="elementType"></param>
        /// <param name="elementNames"></param>
        /// <param name="elementOrder"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <returns></returns>
        public static JObject GetSmartArtAnimationsR(ref PresentationDocument doc, int slideOrder, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Same lookup as GetSmartArtAnimations; only the final reader differs
            // (GetAnimationAttributesR), so both methods find the same frame for the same
            // arguments.
            JObject jo = new JObject();
            Timing timing = Common.GetTiming(ref doc, slideOrder);
            string grapicFrameId = GetSmartArtId(ref doc, slideOrder, elementType, elementNames, elementOrder);
            if (grapicFrameId.Length > 0)
            {
                // The R reader gets the same sequence node order, parallel node orders and frame
                // id as the non-R call would.
                jo = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, grapicFrameId, true);
            }
            return jo;
        }
        /// <summary>
        /// 获取Shape的动画类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <returns></returns>
        public static JObject GetShapeAnimationsInFormat(ref PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders, bool withBackgroundAnimations = true)
        {
            // Works on the slide's layout rather than on the slide, so the element and its
            // animations must be defined in the layout.
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, slideOrder);
            // A slide whose layout cannot be resolved yields the empty object, and no timing or
            // shape lookup is attempted.
            if (slideLayout != null)
            {
                // Animation timing comes from the layout's own timing tree, which is separate from
                // the timing of any slide that uses the layout.
                Timing timing = Common.GetTimingInFormat(slideLayout);
                // The shape is matched inside the layout by text, element type, candidate names
                // and order; an empty id means no match.
                string shapeId = GetShapeIdInFormat(slideLayout, text, elementType, elementNames, elementOrder);
                if (shapeId.Length > 0)
                {
                    // withBackgroundAnimations is passed through unchanged. Callers that omit it
                    // get true, the value the other readers here hard-code.
                    jo = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, withBackgroundAnimations);
                }
            }
            return jo;
        }

        /// <summary>
        /// Selects the layout by theme names and layout (format) name instead of by slide position;
        /// it then follows the same timing, shape-id and reader steps as the slide-based overload.
        /// </summary>
        public static JObject GetShapeAnimationsInFormat(ref PresentationDocument doc, List<string> themeNames, string formatName, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders, bool withBackgroundAnimation = true)
        {
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, themeNames, formatName);
            Timing timing = Common.GetTimingInFormat(slideLayout);
            string shapeId = GetShapeIdInFormat(slideLayout, text, elementType, elementNames, elementOrder);
            if (shapeId.Length > 0)
            {
                jo = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, withBackgroundAnimation);
            }
            return jo;
        }

        /// <summary>
        /// 获取Shape的动画类型（版式、主题）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="elementType"></param>
        /// <param name="elementNames"></param>
        /// <param name="elementOrder"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <returns></returns>
        public static JObject GetShapeAnimationsInFormatR(ref PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Same steps as the slide-based GetShapeAnimationsInFormat, but the result comes from
            // GetAnimationAttributesR with the last argument fixed to true.
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, slideOrder);
            if (slideLayout != null)
            {
                Timing timing = Common.GetTimingInFormat(slideLayout);
                string shapeId = GetShapeIdInFormat(slideLayout, text, elementType, elementNames, elementOrder);
                if (shapeId.Length > 0)
                {
                    jo = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, true);
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取Shape的动画类型（版式、主题）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="themeNames"></param>
        /// <param name="formatName"></param>
        /// <param name="text"></param>
        /// <param name="elementType"></param>
        /// <param name="elementNames"></param>
        /// <param name="elementOrder"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <returns></returns>
        public static JObject GetShapeAnimationsInFormatR(ref PresentationDocument doc, List<string> themeNames, string formatName, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Layout is chosen by theme names plus layout name. Shape matching is identical to the
            // non-R overload, and the result comes from GetAnimationAttributesR.
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, themeNames, formatName);
            Timing timing = Common.GetTimingInFormat(slideLayout);
            string shapeId = GetShapeIdInFormat(slideLayout, text, elementType, elementNames, elementOrder);
            if (shapeId.Length > 0)
            {
                jo = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, true);
            }
            return jo;
        }

        /// <summary>
        /// Pictures are identified on the layout by a bounding box (top-left and bottom-right
        /// coordinates) and an order among the matches, not by name or text.
        /// </summary>
        public static JObject GetPictureAnimationsInFormat(ref PresentationDocument doc, List<string> themeNames, string formatName, int tlx, int tly, int brx, int bry, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, themeNames, formatName);
            Timing timing = Common.GetTimingInFormat(slideLayout);
            string pictureId = GetPictureIdInFormat(slideLayout, tlx, tly, brx, bry, elementOrder);
            if (pictureId.Length > 0)
            {
                // The picture id plays the same role as a shape id: it selects the animation
                // entries in the layout timing that target this picture.
                jo = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, pictureId, true);
            }
            return jo;
        }

        /// <summary>
        /// 获取Picture的动画类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="elementOrder"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <returns></returns>
        public static JObject GetPictureAnimationsInFormat(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Slide-based variant: the layout is taken from the given slide, and a null layout
            // leaves the object empty.
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, slideOrder);
            if (slideLayout != null)
            {
                Timing timing = Common.GetTimingInFormat(slideLayout);
                string pictureId = GetPictureIdInFormat(slideLayout, tlx, tly, brx, bry, elementOrder);
                if (pictureId.Length > 0)
                {
                    jo = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, pictureId, true);
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取Picture的动画类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="elementOrder"></param>
        /// <param name="sequenceTimeNodeOrder"></param>
        /// <param name="parallelTimeNodeOrders"></param>
        /// <returns></returns>
        public static JObject GetPictureAnimationsInFormatR(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders)
        {
            // Identical to the slide-based GetPictureAnimationsInFormat except that
            // GetAnimationAttributesR builds the result.
            JObject jo = new JObject();
            SlideLayout slideLayout = Common.GetSlideLayout(ref doc, slideOrder);
            if (slideLayout != null)
            {
                Timing timing = Common.GetTimingInFormat(slideLayout);
                string pictureId = GetPictureIdInFormat(slideLayout, tlx, tly, brx, bry, elementOrder);
                if (pictureId.Length > 0)
                {
                    jo = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, pictureId, true);
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取批注信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideBegin"></param>
        /// <param name="slideEnd"></param>
        /// <returns></returns>
        public static JObject GetComments(ref PresentationDocument doc, int slideBegin, int slideEnd)
        {
            // Result keys are slide numbers as strings. For slides 1..3 where slide 2 has no
            // comments part, the output is {"1": text, "2": "noComments", "3": text}.
            JObject jo = new JObject();
            // The range is inclusive at both ends. If slideBegin is greater than slideEnd the loop
            // never runs and the empty object is returned.
            for (int slideOrder = slideBegin; slideOrder <= slideEnd; slideOrder++)
            {
                string comment = "";
                SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
                if (slidePart != null)
                {
                    if (slidePart.SlideCommentsPart != null)
                    {
                        SlideCommentsPart scp = slidePart.SlideCommentsPart;
                        // A comments part whose comment list is null adds no key at all for that
                        // slide, so such a slide is missing from the output instead of being
                        // marked.
                        if (scp.CommentList != null)
                        {
                            foreach (Comment t in scp.CommentList)
                            {
                                // Comment texts are joined with no separator, in list order, so
                                // the boundaries between comments are not kept.
                                comment += t.InnerText;
                            }
                            jo.Add(slideOrder.ToString(), comment);
                        }
                    }
                    else
                    {
                        jo.Add(slideOrder.ToString(), "noComments");
                    }
                }
                else
                {
                    jo.Add(slideOrder.ToString(), "noSlide");
                    // The first slide number that cannot be resolved is recorded as "noSlide" and
                    // ends the scan, so later numbers in the range are not examined.
                    break;
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取备注信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideBegin"></param>
        /// <param name="slideEnd"></param>
        /// <returns></returns>
        public static JObject GetNotes(ref PresentationDocument doc, int slideBegin, int slideEnd)
        {
            // Keys are slide numbers as strings. Unlike GetComments, a missing slide does not stop
            // the loop, so every unresolved number in the range gets its own "noSlide" entry.
            JObject jo = new JObject();
            for (int slideOrder = slideBegin; slideOrder <= slideEnd; slideOrder++)
            {
                string note = "";
                SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
                if (slidePart != null)
                {
                    if (slidePart.NotesSlidePart != null)
                    {
                        // Searches the notes slide for a "body" shape whose name is in the Chinese
                        // or English list, taking the first match (order 1), with empty text
                        // passed as the text argument.
                        Shape shapeForNote = Common.GetShape(slidePart.NotesSlidePart.NotesSlide, "", "body", new List<string> { "备注","Notes" }, 1);
                        if (shapeForNote != null)
                        {
                            // Only the matched shape's InnerText is kept. If no body shape
                            // matches, the note stays empty but is still stored for the slide.
                            note = shapeForNote.InnerText;
                        }
                        jo.Add(slideOrder.ToString(), note);
                    }
                    // Fills in an empty note for slides without a notes part. When the notes part
                    // existed, the key is already present, and this check stops JObject.Add from
                    // throwing on a duplicate property name.
                    if (jo[slideOrder.ToString()] == null)
                    {
                        jo.Add(slideOrder.ToString(), note);
                    }
                }
                else
                {
                    jo.Add(slideOrder.ToString(), "noSlide");
                }
            }
            return jo;
        }

        /// <summary>
        /// 获取音频属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrders"></param>
        /// <returns></returns>
        public static JObject GetAudioProperties(ref PresentationDocument doc, List<int> slideOrders, bool checkStartCondition, bool checkShowWhenStopped, bool checkRepeatCount, bool checkSlideCount)
        {
            // Reports properties of a single audio node only: the first found among the chosen
            // slides. Each flag decides whether its key is written at all.
            JObject jo = new JObject();
            //获取所有slidePart
            List<SlidePart> slideParts = new List<SlidePart>();
            // A null list means every slide in the document, in the part order of
            // PresentationPart.SlideParts. Listed numbers that cannot be resolved are skipped
            // without a marker.
            if (slideOrders != null)
            {
                foreach (int slideOrder in slideOrders)
                {
                    SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
                    if (slidePart != null)
                    {
                        slideParts.Add(slidePart);
                    }
                }
            }
            else
            {
                slideParts = doc.PresentationPart.SlideParts.ToList();
            }
            foreach (SlidePart slidePart in slideParts)
            {
                Slide slide = slidePart.Slide;
                // Slides without any Audio descendant are passed over. If no chosen slide has one,
                // the result stays empty.
                if (slide.Descendants<Audio>().Any())
                {
                    // Only the first Audio element in the slide is read, even when the slide has
                    // several.
                    Audio audio = slide.Descendants<Audio>().First();
                    //获取开始条件
                    if (checkStartCondition)
                    {
                        // The start condition is taken from the sequence node placed immediately
                        // before the audio node among its siblings, not from the audio node
                        // itself.
                        SequenceTimeNode sequenceTimeNode = audio.PreviousSibling<SequenceTimeNode>();
                        if (sequenceTimeNode != null)
                        {
                            foreach (StartConditionList startConditionList in sequenceTimeNode.Descendants<StartConditionList>())
                            {
                                // Takes the first condition in this list that carries an Event.
                                // Conditions with only a delay or a target are ignored.
                                Condition cond = startConditionList.Elements<Condition>().Where(cond => cond.Event != null).FirstOrDefault();
                                if (cond != null)
                                {
                                    jo.Add("startCondition", cond.Event.ToString());
                                    // This break leaves the loop over condition lists, so only the
                                    // first list that yields an event is used.
                                    break;
                                }
                            }
                        }
                        //如果没有上一个sequenceTimeNode，就是默认值
                        if (jo["startCondition"] == null)
                        {
                            jo.Add("startCondition", "onBegin");
                        }
                    }
                    //获取其他额外属性
                    if (audio.CommonMediaNode != null)
                    {
                        CommonMediaNode cmn = audio.CommonMediaNode;
                        // Each media attribute is written only when its flag is set and the
                        // attribute is present in the file. A missing attribute means the key is
                        // absent, not a default value.
                        if (checkSlideCount && cmn.SlideCount != null)
                        {
                            jo.Add("slideCount", cmn.SlideCount.ToString());
                        }
                        if (checkShowWhenStopped && cmn.ShowWhenStopped != null)
                        {
                            jo.Add("showWhenStopped", cmn.ShowWhenStopped.ToString());
                        }
                        if (cmn.CommonTimeNode != null)
                        {
                            CommonTimeNode ctn = cmn.CommonTimeNode;
                            // The repeat count is read from the media node's common time node, not
                            // from the audio element.
                            if (checkRepeatCount && ctn.RepeatCount != null)
                            {
                                jo.Add("repeatCount", ctn.RepeatCount.ToString());
                            }
                        }
                    }
                    // Stops after the first slide that contains audio, so the result never mixes
                    // properties from two slides.
                    break;
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取某页中某个音频属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="audioName"></param>
        /// <returns></returns>
        public static JObject GetAudioProperties(ref PresentationDocument doc, int slideOrder, string audioName)
        {
            JObject jo = new JObject();
            // Picture metadata is gathered in its own object because jo may be replaced wholesale
            // by the animation reader's result. Merging this object last keeps both sets of data.
            JObject voiceNav = new JObject();
            Slide slide = Common.GetSlide(ref doc, slideOrder);
            string audioShapeId = "";
            // Only pictures directly under the shape tree that hold an audio-from-file reference
            // are candidates. A missing slide or shape tree gives null and skips the search.
            IEnumerable<Picture> allPictures = slide?.CommonSlideData?.ShapeTree?.Elements<Picture>().Where(p => p.Descendants<AudioFromFile>().Any());
            if (allPictures != null)
            {
                foreach (Picture p in allPictures)
                {
                    // Names are matched by substring, so the first picture whose name contains
                    // audioName is taken, in shape-tree order.
                    if (p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().Contains(audioName))
                    {
                        voiceNav.Add("pic_nvPicPr_cNvPr_name", p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString());
                        var media = p.Descendants<Media>().FirstOrDefault();
                        // A linked media reference is reported in preference to an embedded one.
                        // At most one of the two flags is set.
                        if (media?.Link != null)
                        {
                            voiceNav.Add("media_link", true);
                        }
                        else if (media?.Embed != null)
                        {
                            voiceNav.Add("media_embed", true);
                        }
                        // The drawing id is kept as a string so that it can be compared with
                        // ShapeTarget ids in the timing tree.
                        audioShapeId = p.NonVisualPictureProperties.NonVisualDrawingProperties.Id.ToString();
                        break;
                    }
                }
            }
            // An empty id means no matching audio picture, so the result holds only the picture
            // metadata, which is itself empty in that case.
            if (audioShapeId.Length > 0)
            {
                if (slide?.Timing != null)
                {
                    // Reads animations for this shape from the first sequence node, with no
                    // parallel node orders, from the slide's own timing.
                    jo = Common.GetAnimationAttributesR(slide.Timing, 1, null, audioShapeId, true);
                }
                // The audio node read here is the first one in the slide timing whose target is
                // this picture's shape id.
                Audio audio = slide.Timing?.Descendants<Audio>().FirstOrDefault(a => a.Descendants<DocumentFormat.OpenXml.Presentation.ShapeTarget>().Any(st => st.ShapeId?.Value == audioShapeId));
                if (audio != null)
                {
                    // The audio node and its local name are passed with jo by reference, so its
                    // attributes are added to the same result object.
                    Common.GetAllAttributes(audio, audio.LocalName, ref jo);
                }
            }
            // Uses the indexer instead of Add so that metadata keys overwrite any same-named keys
            // from the timing readers instead of throwing.
            foreach (var item in voiceNav)
            {
                jo[item.Key] = item.Value;
            }
            return jo;
        }
        /// <summary>
        /// 获取Video在某页中的属性，传的是Shape名称，因为video相对特殊，所以使用名称进行检索。
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="shapeName"></param>
        /// <returns></returns>
        public static JObject GetVideoProperties(ref PresentationDocument doc, int slideOrder, string shapeName)
        {
            // Same flow as the named-audio reader, but candidates must hold a video-from-file
            // reference and the timing node read is a Video. The audio-named locals hold the video
            // picture's data.
            JObject jo = new JObject();
            JObject voiceNav = new JObject();
            Slide slide = Common.GetSlide(ref doc, slideOrder);
            string audioShapeId = "";
            IEnumerable<Picture> allPictures = slide?.CommonSlideData?.ShapeTree?.Elements<Picture>().Where(p => p.Descendants<VideoFromFile>().Any());
            if (allPictures != null)
            {
                foreach (Picture p in allPictures)
                {
                    // Substring match on the picture name. The first video picture in shape-tree
                    // order whose name contains shapeName is used.
                    if (p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().Contains(shapeName))
                    {
                        voiceNav.Add("pic_nvPicPr_cNvPr_name", p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString());
                        var media = p.Descendants<Media>().FirstOrDefault();
                        if (media?.Link != null)
                        {
                            voiceNav.Add("media_link", true);
                        }
                        else if (media?.Embed != null)
                        {
                            voiceNav.Add("media_embed", true);
                        }
                        // The picture's drawing id is the key that links it to the ShapeTarget
                        // entries in the slide timing.
                        audioShapeId = p.NonVisualPictureProperties.NonVisualDrawingProperties.Id.ToString();
                        break;
                    }
                }
            }
            if (audioShapeId.Length > 0)
            {
                if (slide?.Timing != null)
                {
                    // Animation attributes for the video shape come from sequence node order 1
                    // with no parallel node orders.
                    jo = Common.GetAnimationAttributesR(slide.Timing, 1, null, audioShapeId, true);
                }
                // The video node read here is the first one in the slide timing whose target is
                // this picture's shape id.
                Video video = slide.Timing?.Descendants<Video>().FirstOrDefault(v => v.Descendants<DocumentFormat.OpenXml.Presentation.ShapeTarget>().Any(st => st.ShapeId?.Value == audioShapeId));
                if (video != null)
                {
                    // Adds the video node's attributes into the same result object under its local
                    // name.
                    Common.GetAllAttributes(video, video.LocalName, ref jo);
                }
            }
            // Picture name and link/embed flags are applied last and overwrite any same-named keys
            // from the readers.
            foreach (var item in voiceNav)
            {
                jo[item.Key] = item.Value;
            }
            return jo;
        }
        /// <summary>
        /// 获取SmartArt的类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="graphicFrameOrder"></param>
        /// <returns></returns>
        public static JObject GetSmartArtStyle(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int graphicFrameOrder)
        {
            // Reports the SmartArt style categories of one graphic frame, keyed by slide number.
            // The frame is chosen by bounding box and its order among the matches.
            JObject jo = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
            GraphicFrame gf = Common.GetGraphicFrameOfSmartArt(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            if (gf != null)
            {
                // Reads the style-part relationship id from the first relationship-ids element
                // under the frame. The id is resolved against the slide part, which owns the
                // diagram parts.
                string styleRelationshipId = gf.Descendants<RelationshipIds>().First().StylePart.ToString();
                if (styleRelationshipId.Length > 0)
                {
                    // The relationship id is expected to point to a diagram style part, whose
                    // style definition holds the display categories.
                    StyleDefinition styleDefine = (slidePart.GetPartById(styleRelationshipId) as DiagramStylePart).StyleDefinition;
                    StyleDisplayCategories styleDisplayCategories = styleDefine?.Elements<StyleDisplayCategories>().FirstOrDefault();
                    if (styleDisplayCategories != null)
                    {
                        string styleCategory = "";
                        // Each category adds its type and then its priority, with no separator
                        // between them or between categories. For example, type "a" priority 1
                        // followed by type "b" priority 2 gives "a1b2".
                        foreach (var item in styleDisplayCategories)
                        {
                            StyleDisplayCategory styleDisplayCategory = ((StyleDisplayCategory)item);
                            if (styleDisplayCategory.Type != null)
                            {
                                styleCategory += styleDisplayCategory.Type.ToString();
                            }
                            if (styleDisplayCategory.Priority != null)
                            {
                                styleCategory += styleDisplayCategory.Priority.ToString();
                            }
                        }
                        // A single key for the slide. If the style has no categories element,
                        // nothing is added and the object stays empty.
                        jo.Add(slideOrder.ToString(), styleCategory);
                    }
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取SmartArt的颜色
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="graphicFrameOrder"></param>
        /// <returns></returns>
        public static JObject GetSmartArtColor(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int graphicFrameOrder = 1)
        {
            // Mirrors GetSmartArtStyle but follows the colour-part relationship id. The first
            // matching frame is used when graphicFrameOrder is omitted.
            JObject jo = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
            GraphicFrame gf = Common.GetGraphicFrameOfSmartArt(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            if (gf != null)
            {
                // The colour relationship id is read from the same relationship-ids element that
                // GetSmartArtStyle uses for the style part.
                string colorRelationshipId = gf.Descendants<RelationshipIds>().First().ColorPart.ToString();
                if (colorRelationshipId.Length > 0)
                {
                    // Resolves the id against the slide part as a diagram colours part and takes
                    // its first categories element. A definition without categories leaves the
                    // result empty.
                    ColorTransformCategories colorCategories = (slidePart.GetPartById(colorRelationshipId) as DiagramColorsPart).ColorsDefinition.Elements<ColorTransformCategories>().FirstOrDefault();
                    if (colorCategories != null)
                    {
                        string colorCategory = "";
                        foreach (var item in colorCategories)
                        {
                            ColorTransformCategory ctc = ((ColorTransformCategory)item);
                            // Missing type or priority values contribute nothing, so categories
                            // are joined just as in GetSmartArtStyle, with no separators.
                            colorCategory += (ctc.Type == null) ? "" : ctc.Type.ToString();
                            colorCategory += (ctc.Priority == null) ? "" : ctc.Priority.ToString();
                        }
                        // Stored under the slide number string, giving one entry per call.
                        jo.Add(slideOrder.ToString(), colorCategory);
                    }
                }
            }
            return jo;
        }
    }
}
