using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Diagrams;

namespace Ppt
{
    public partial class GetPrs
    {
        /// <summary>
        /// Get all transition types of slides between slideStartNumber and slideEndNumber, with '-' for a slide without a transition.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideStartNumber">A int value representing the start slide order (starts with 1).</param>
        /// <param name="slideEndNumber">A int value representing the end slide order (Ends with the last slide order).</param>
        /// <returns>A JObject value containing switchValues in multi slides.</returns>
        public static Newtonsoft.Json.Linq.JObject GetTransition(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideStartNumber, int slideEndNumber)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            string switchValues = "";
            List<string> switchValuesTemp = new List<string>();
            for (int slideOrder = slideStartNumber; slideOrder <= slideEndNumber; ++slideOrder)
            {
                // Only the first Transition found anywhere under the slide is read; a slide part
                // that cannot be found, a slide without a transition, or an empty transition
                // element all produce "-" at this position.
                var slide = Common.GetSlidePart(ref doc, slideOrder)?.Slide?.Descendants<DocumentFormat.OpenXml.Presentation.Transition>().FirstOrDefault();
                if (slide != null && slide.HasChildren)
                {
                    string switchValue = "";
                    var transitionTypeChild = slide.FirstChild;
                    // The type is matched by the end of its full name rather than by a direct type
                    // test, so any class whose name ends in "PresetTransition" enters this branch;
                    // only the Office 2013 class is cast, and a different class with that name
                    // ending would make the cast below yield null.
                    if (transitionTypeChild.GetType().ToString().EndsWith("PresetTransition"))
                    {
                        var unknownTransitionTypeChild = transitionTypeChild as DocumentFormat.OpenXml.Office2013.PowerPoint.PresetTransition;
                        if (unknownTransitionTypeChild.Preset != null)
                        {
                            // A preset transition contributes only its Preset attribute text; when
                            // that attribute is absent the value stays empty and the slide is
                            // reported as "-" below.
                            switchValue += unknownTransitionTypeChild.Preset.ToString();
                        }
                    }
                    else if (transitionTypeChild.GetType().ToString().EndsWith("PrismTransition"))
                    {
                        var unknownTransitionTypeChild = transitionTypeChild as DocumentFormat.OpenXml.Office2010.PowerPoint.PrismTransition;
                        // The key starts with the short class name, e.g. "PrismTransition", so the
                        // namespace does not affect comparisons between slides.
                        switchValue = unknownTransitionTypeChild.GetType().ToString().Split('.').Last();
                        // The short type name of the attribute object is appended here, not its
                        // value, so the key records only whether IsInverted is present and not
                        // whether it is true or false.
                        if (unknownTransitionTypeChild.IsInverted != null) switchValue += unknownTransitionTypeChild.IsInverted.GetType().ToString().Split('.').Last();
                        if (unknownTransitionTypeChild.IsContent != null) switchValue += unknownTransitionTypeChild.IsContent.GetType().ToString().Split('.').Last();
                    }
                    else
                    {
                        // Every other transition element is identified by its short class name
                        // alone; its attributes, such as direction, do not change the key.
                        switchValue = transitionTypeChild.GetType().ToString().Split('.').Last();
                    }
                    // Each distinct key is replaced by the index of its first appearance in this
                    // range, so the result describes which slides share a transition, not which
                    // transition they use. For example, a fade, a push, another fade and an
                    // untransitioned slide give "010-".
                    if (switchValue.Length > 0)
                    {
                        if (switchValuesTemp.Contains(switchValue))
                        {
                            // Indexes are written as decimal digits with no separator, so from the
                            // eleventh distinct key onward a two-digit index such as "10" cannot
                            // be told apart from "1" followed by "0" in the result.
                            switchValues += switchValuesTemp.IndexOf(switchValue).ToString();
                        }
                        else
                        {
                            switchValuesTemp.Add(switchValue);
                            switchValues += switchValuesTemp.IndexOf(switchValue).ToString();
                        }
                    }
                    else
                    {
                        switchValues += "-";
                    }
                }
                else
                {
                    switchValues += "-";
                }
            }
            // The result is a single string with one character per slide while fewer than ten
            // distinct transitions occur; an empty range, where slideStartNumber is greater than
            // slideEndNumber, yields an empty string.
            jObject.Add("switchValues", switchValues);
            return jObject;
        }

        /// <summary>
        /// Reports each slide's automatic advance time, keyed by the slide order as a string.
        /// Slides whose part cannot be found are left out entirely rather than reported as "0", so
        /// callers must not assume one key per slide in the range.
        /// </summary>
        public static Newtonsoft.Json.Linq.JObject GetAutoSwitchTime(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideStartNumber, int slideEndNumber)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            for (int slideOrder = slideStartNumber; slideOrder <= slideEndNumber; ++slideOrder)
            {
                var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                if (slidePart != null)
                {
                    var slide = slidePart.Slide;
                    if (slide.Descendants<DocumentFormat.OpenXml.Presentation.Transition>().Any())
                    {
                        var transition = slide.Descendants<DocumentFormat.OpenXml.Presentation.Transition>().First();
                        // AdvanceAfterTime is reported as its attribute text; "0" stands for both
                        // a missing attribute and a missing transition, so those two cases cannot
                        // be told apart from a zero delay.
                        if (transition.AdvanceAfterTime != null) jObject.Add(slideOrder.ToString(), transition.AdvanceAfterTime.ToString());
                        else jObject.Add(slideOrder.ToString(), "0");
                    }
                    else
                    {
                        jObject.Add(slideOrder.ToString(), "0");
                    }
                }
            }
            return jObject;
        }

        /// <summary>
        /// Get loop play setting value.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <returns>A JObject value containing the loop play setting value.</returns>
        public static Newtonsoft.Json.Linq.JObject GetLoopPlay(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var presenProperties = doc.PresentationPart.PresentationPropertiesPart;
            // With no presentation properties part the result is an empty object with no "loop"
            // key, which differs from the empty-string value returned when the part exists but
            // sets no loop.
            if (presenProperties == null) return jObject;
            var presenPropertyValue = presenProperties.PresentationProperties;
            string loopValue = "";
            if (presenPropertyValue.ShowProperties != null && presenPropertyValue.ShowProperties.Loop != null)
            {
                // The loop attribute is returned as its string form. When ShowProperties or Loop
                // is absent, an empty string is returned instead of "false".
                loopValue = presenPropertyValue.ShowProperties.Loop.ToString();
            }
            jObject.Add("loop", loopValue);
            return jObject;
        }

        /// <summary>
        /// Get specific shape id by the slide order, shape text, shape element type, elementName list and element order.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="text">A string value representing the shape text.</param>
        /// <param name="elementType">A string value representing the shape element type.</param>
        /// <param name="elementNames">A list of strings representing the shape element names.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <returns>A string value representing the shape id value.</returns>
        public static string GetShapeId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder)
        {
            string shapeId = "";
            var slidepart = Common.GetSlidePart(ref doc, slideOrder);
            if (slidepart != null)
            {
                var shapeTree = slidepart.Slide.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.Shape> shapes = new List<DocumentFormat.OpenXml.Presentation.Shape>();
                // Only direct children of the slide's shape tree are considered, so shapes nested
                // inside a group shape are never matched here. The text filter runs before every
                // other filter.
                foreach (var shape in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>().Where(sh => Common.IsShapeContainString(sh, text)))
                {
                    if (elementType.Length > 0)
                    {
                        // A placeholder-type match accepts the shape on its own and skips the name
                        // check. A shape whose type does not match still falls through to the name
                        // filter, so elementType widens the selection rather than narrowing it.
                        if (shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type != null && shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.ToString().Contains(elementType))
                        {
                            shapes.Add(shape);
                            continue;
                        }
                    }
                    // A null elementNames accepts every shape that got this far, while an empty
                    // list accepts none. The name test is a substring match, so "Title" also
                    // matches "Title 2" or "Subtitle 3".
                    if (elementNames != null)
                    {
                        var name = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString();
                        foreach (var elementName in elementNames)
                        {
                            if (name.Contains(elementName))
                            {
                                shapes.Add(shape);
                                break;
                            }
                        }
                    }
                    else
                    {
                        shapes.Add(shape);
                    }
                }
                // elementOrder is 1-based. A value past the number of matches, or one below 1,
                // leaves the id empty; zero or a negative value also makes the count test true and
                // then causes ElementAt to throw.
                if (shapes.Count >= elementOrder)
                {
                    // The returned id is the cNvPr id attribute, which is what the slide timing
                    // tree uses to refer to the shape when animations are looked up by id.
                    shapeId = shapes.ElementAt(elementOrder - 1).NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return shapeId;
        }

        /// <summary>
        /// Same selection rules as GetShapeId, applied to group shapes that are direct children of
        /// the shape tree, with text matched through Common.ContainsGroupShapeText. Returns an
        /// empty string when nothing matches or the slide is not found.
        /// </summary>
        public static string GetGroupShapeId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder)
        {
            string shapeId = "";
            var slidepart = Common.GetSlidePart(ref doc, slideOrder);
            if (slidepart != null)
            {
                var shapeTree = slidepart.Slide.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.GroupShape> shapes = new List<DocumentFormat.OpenXml.Presentation.GroupShape>();
                foreach (var shape in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.GroupShape>().Where(gs => Common.ContainsGroupShapeText(gs, text)))
                {
                    if (elementType.Length > 0)
                    {
                        // A placeholder-type match is taken immediately; otherwise the group is
                        // still tested against elementNames, so both filters can admit a group.
                        if (shape.NonVisualGroupShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type != null && shape.NonVisualGroupShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.ToString().Contains(elementType))
                        {
                            shapes.Add(shape);
                            continue;
                        }
                    }
                    if (elementNames != null)
                    {
                        var name = shape.NonVisualGroupShapeProperties.NonVisualDrawingProperties.Name.ToString();
                        foreach (var elementName in elementNames)
                        {
                            if (name.Contains(elementName))
                            {
                                shapes.Add(shape);
                                break;
                            }
                        }
                    }
                    else
                    {
                        shapes.Add(shape);
                    }
                }
                if (shapes.Count >= elementOrder)
                {
                    shapeId = shapes.ElementAt(elementOrder - 1).NonVisualGroupShapeProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return shapeId;
        }

        /// <summary>
        /// Finds a shape on a slide layout rather than a slide. Unlike GetShapeId, the type and
        /// name filters here are exclusive: once elementType is non-empty, only a placeholder-type
        /// match admits a shape and elementNames is ignored.
        /// </summary>
        public static string GetShapeIdInFormat(DocumentFormat.OpenXml.Presentation.SlideLayout slideLayout, string text, string elementType, List<string> elementNames, int elementOrder)
        {
            string shapeId = "";
            if (slideLayout != null)
            {
                var shapeTree = slideLayout.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.Shape> shapes = new List<DocumentFormat.OpenXml.Presentation.Shape>();
                foreach (var shape in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>().Where(sh => Common.IsShapeContainString(sh, text)))
                {
                    if (elementType.Length > 0)
                    {
                        // The "== true" comparison treats a missing type anywhere in the
                        // null-conditional chain as no match instead of throwing.
                        if (shape.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type?.ToString().Contains(elementType) == true)
                        {
                            shapes.Add(shape);
                        }
                    }
                    else
                    {
                        if (elementNames != null)
                        {
                            var name = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString();
                            foreach (var elementName in elementNames)
                            {
                                if (name.Contains(elementName))
                                {
                                    shapes.Add(shape);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            shapes.Add(shape);
                        }
                    }
                }
                if (shapes.Count >= elementOrder)
                {
                    shapeId = shapes.ElementAt(elementOrder - 1).NonVisualShapeProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return shapeId;
        }

        /// <summary>
        /// Picks the elementOrder-th picture (1-based) that lies wholly inside the rectangle given
        /// by the corners (tlx, tly) and (brx, bry), with the same units as the slide offsets.
        /// </summary>
        public static string GetPictureId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int elementOrder)
        {
            string pictureId = "";
            var slidepart = Common.GetSlidePart(ref doc, slideOrder);
            if (slidepart != null)
            {
                var shapeTree = slidepart.Slide.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.Picture> pictures = new List<DocumentFormat.OpenXml.Presentation.Picture>();
                foreach (var pic in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Picture>())
                {
                    if (pic.ShapeProperties != null && pic.ShapeProperties.Transform2D != null)
                    {
                        var offset = pic.ShapeProperties.Transform2D.Offset;
                        var extents = pic.ShapeProperties.Transform2D.Extents;
                        // Containment needs the left-top corner at or after (tlx, tly) and the far
                        // corner, offset plus extents, at or before (brx, bry). For example, a
                        // picture at 100,200 sized 300 by 400 ends at 400,600, so it passes for
                        // any rectangle that reaches at least that far. int.Parse throws if a
                        // coordinate does not fit in an int.
                        if ((int.Parse(offset.X.ToString()) >= tlx && int.Parse(offset.Y.ToString()) >= tly) && (int.Parse(offset.X.ToString()) + int.Parse(extents.Cx.ToString()) <= brx && int.Parse(offset.Y.ToString()) + int.Parse(extents.Cy.ToString()) <= bry))
                        {
                            pictures.Add(pic);
                        }
                    }
                    else
                    {
                        // A picture without a transform cannot be placed, so it is always counted
                        // as a match and still takes up a position in the elementOrder count.
                        pictures.Add(pic);
                    }
                }
                if (pictures.Count >= elementOrder)
                {
                    pictureId = pictures.ElementAt(elementOrder - 1).NonVisualPictureProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return pictureId;
        }

        /// <summary>
        /// Layout version of GetPictureId with the same containment rule; a null layout, or a
        /// layout without common slide data or a shape tree, returns an empty string.
        /// </summary>
        public static string GetPictureIdInFormat(DocumentFormat.OpenXml.Presentation.SlideLayout slideLayout, int tlx, int tly, int brx, int bry, int elementOrder)
        {
            string pictureId = "";

            List<DocumentFormat.OpenXml.Presentation.Picture> pictures = new List<DocumentFormat.OpenXml.Presentation.Picture>();
            // The type pattern is false when any part of the null-conditional chain is null, which
            // is how a missing layout tree is skipped.
            if(slideLayout?.CommonSlideData?.ShapeTree?.Elements<DocumentFormat.OpenXml.Presentation.Picture>() is IEnumerable<DocumentFormat.OpenXml.Presentation.Picture> shapes)
            {
                foreach (var pic in shapes)
                {
                    if (pic.ShapeProperties?.Transform2D != null)
                    {
                        var offset = pic.ShapeProperties.Transform2D.Offset;
                        var extents = pic.ShapeProperties.Transform2D.Extents;
                        if ((int.Parse(offset.X.ToString()) >= tlx && int.Parse(offset.Y.ToString()) >= tly) && (int.Parse(offset.X.ToString()) + int.Parse(extents.Cx.ToString()) <= brx && int.Parse(offset.Y.ToString()) + int.Parse(extents.Cy.ToString()) <= bry))
                        {
                            pictures.Add(pic);
                        }
                    }
                    else
                    {
                        pictures.Add(pic);
                    }
                }
                if (pictures.Count >= elementOrder)
                {
                    pictureId = pictures.ElementAt(elementOrder - 1).NonVisualPictureProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return pictureId;
        }

        /// <summary>
        /// The table lookup, including the text and position filters, is done by
        /// Common.GetGraphicFrameOfTable; only the frame's id is taken from it here.
        /// </summary>
        public static string GetTableId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, int tlx, int tly, int brx, int bry, int elementOrder)
        {
            string tableGraphicFrameId = "";
            var frame = Common.GetGraphicFrameOfTable(ref doc, slideOrder, text, tlx, tly, brx, bry, elementOrder);
            if (frame != null)
            {
                tableGraphicFrameId = frame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Id.ToString();
            }
            return tableGraphicFrameId;
        }

        public static string GetChartId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int elementOrder)
        {
            string chartId = "";
            var slidepart = Common.GetSlidePart(ref doc, slideOrder);
            if (slidepart != null)
            {
                var shapeTree = slidepart.Slide.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.GraphicFrame> charts = new List<DocumentFormat.OpenXml.Presentation.GraphicFrame>();
                // Only graphic frames that contain a chart reference are considered; frames
                // holding tables, diagrams or other content are skipped before the position
                // filter.
                foreach (var gf in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>().Where(gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().Any()))
                {
                    var transform = gf.Transform;
                    var offset = transform.Offset;
                    var extents = transform.Extents;

                    if (transform.Offset != null && transform.Extents != null)
                    {
                        // Same containment rule as for pictures, using the frame's own transform
                        // instead of shape properties.
                        if ((int.Parse(offset.X.ToString()) >= tlx && int.Parse(offset.Y.ToString()) >= tly) && (int.Parse(offset.X.ToString()) + int.Parse(extents.Cx.ToString()) <= brx && int.Parse(offset.Y.ToString()) + int.Parse(extents.Cy.ToString()) <= bry))
                        {
                            charts.Add(gf);
                        }
                    }
                    else
                    {
                        // A chart frame without both an offset and extents is counted as a match
                        // whatever rectangle was given.
                        charts.Add(gf);
                    }
                }
                if (charts.Count >= elementOrder)
                {
                    chartId = charts.ElementAt(elementOrder - 1).NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return chartId;
        }

        /// <summary>
        /// Frames are recognised as diagrams by the relationship-ids element they contain. As in
        /// GetShapeIdInFormat, a non-empty elementType excludes the name filter.
        /// </summary>
        public static string GetSmartArtId(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string elementType, List<string> elementNames, int elementOrder)
        {
            string smartArtId = "";
            var slidepart = Common.GetSlidePart(ref doc, slideOrder);
            if (slidepart != null)
            {
                var shapeTree = slidepart.Slide.CommonSlideData.ShapeTree;
                List<DocumentFormat.OpenXml.Presentation.GraphicFrame> smartArts = new List<DocumentFormat.OpenXml.Presentation.GraphicFrame>();
                foreach (var gf in shapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>().Where(gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any()))
                {
                    if (elementType.Length > 0)
                    {
                        // ApplicationNonVisualDrawingProperties is used without a null check here,
                        // unlike the placeholder and type lookups around it.
                        if (gf.NonVisualGraphicFrameProperties != null && gf.NonVisualGraphicFrameProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape != null && gf.NonVisualGraphicFrameProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type != null && gf.NonVisualGraphicFrameProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.ToString().Contains(elementType))
                        {
                            smartArts.Add(gf);
                        }
                    }
                    else
                    {
                        if (elementNames != null)
                        {
                            var name = gf.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Name.ToString();
                            foreach (var elementName in elementNames)
                            {
                                if (name.Contains(elementName))
                                {
                                    smartArts.Add(gf);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            smartArts.Add(gf);
                        }
                    }
                }
                if (smartArts.Count >= elementOrder)
                {
                    smartArtId = smartArts.ElementAt(elementOrder - 1).NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Id.ToString();
                }
            }
            return smartArtId;
        }

        /// <summary>
        /// The shape is located with GetShapeId's rules, and its id is then looked up in the slide
        /// timing. An empty object means no shape matched. The timing is fetched before the id is
        /// known, so a missing slide still reaches Common.GetTiming.
        /// </summary>
        public static Newtonsoft.Json.Linq.JObject GetShapeAnimations(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders, bool withBackgroundAnimations = true)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string shapeId = GetShapeId(ref doc, slideOrder, text, elementType, elementNames, elementOrder);
            if (shapeId.Length > 0)
            {
                jObject = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, withBackgroundAnimations);
            }
            return jObject;
        }

        /// <summary>
        /// Get group shape animations by the slide order, shape text, shape element type, elementName list and element order.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="text">A string value representing the shape text.</param>
        /// <param name="elementType">A string value representing the shape element type.</param>
        /// <param name="elementNames">A list of strings representing the shape element names.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <param name="withBackgroundAnimations">A boolean value representing it includes background animations or not.</param>
        /// <returns>A JObject value containing effect animations of a group shape.</returns>
        public static Newtonsoft.Json.Linq.JObject GetGroupShapeAnimations(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> parallelTimeNodeOrders, bool withBackgroundAnimations = true)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string shapeId = GetGroupShapeId(ref doc, slideOrder, text, elementType, elementNames, elementOrder);
            if (shapeId.Length > 0)
            {
                jObject = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, shapeId, withBackgroundAnimations);
            }
            return jObject;
        }

        /// <summary>
        /// Get specific shape animations next click by the slide order, shape text, shape element type, elementName list, element order and animation orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="text">A string value representing the shape text.</param>
        /// <param name="elementType">A string value representing the shape element type.</param>
        /// <param name="elementNames">A list of strings representing the shape element names.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="animationOrders">A list of int values representing the animation order of the shape id in this slide.</param>
        /// <param name="withBackgroundAnimations">A boolean value representing it includes background animations or not.</param>
        /// <returns>A JObject value containing shape animation next click.</returns>
        public static Newtonsoft.Json.Linq.JObject GetShapeAnimationsR(ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc, int slideOrder, string text, string elementType, List<string> elementNames, int elementOrder, int sequenceTimeNodeOrder, List<int> animationOrders, bool withBackgroundAnimations = true)
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string shapeId = GetShapeId(ref doc, slideOrder, text, elementType, elementNames, elementOrder);
            if (shapeId.Length > 0)
            {
                jObject = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, animationOrders, shapeId, withBackgroundAnimations);
            }
            return jObject;
        }

        /// <summary>
        /// Get picture animations by the slide order, topleft x coordinate, topleft y coordinate, bottomright x coordinate, bottomright y coordinate, element order, sequence timenode order and parallel timenode orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="tlx">A int value representing the topleft x coordinate.</param>
        /// <param name="tly">A int value representing the topleft y coordinate.</param>
        /// <param name="brx">A int value representing the bottomright x coordinate.</param>
        /// <param name="bry">A int value representing the bottomright y coordinate.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <returns>A JObject value containing picture animations.</returns>
        public static Newtonsoft.Json.Linq.JObject GetPictureAnimations(
            ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc,
            int slideOrder,
            int tlx = 0,
            int tly = 0,
            int brx = 12192000,
            int bry = 6858000,
            int elementOrder = 1,
            int sequenceTimeNodeOrder = 1,
            List<int> parallelTimeNodeOrders = null
            )
        {
            // The default rectangle, 0,0 to 12192000 by 6858000, covers a 16:9 slide in EMU, so by
            // default every positioned picture on such a slide qualifies.
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string pictureId = GetPictureId(ref doc, slideOrder, tlx, tly, brx, bry, elementOrder);
            if (pictureId.Length > 0)
            {
                // Background animations are not requested by name here, so
                // Common.GetAnimationAttributes applies its own default for that argument.
                jObject = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, pictureId);
            }
            return jObject;
        }

        /// <summary>
        /// Get picture animations next click by the slide order, topleft x coordinate, topleft y coordinate, bottomright x coordinate, bottomright y coordinate, element order, sequence timenode order and parallel timenode orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="tlx">A int value representing the topleft x coordinate.</param>
        /// <param name="tly">A int value representing the topleft y coordinate.</param>
        /// <param name="brx">A int value representing the bottomright x coordinate.</param>
        /// <param name="bry">A int value representing the bottomright y coordinate.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <returns>A JObject value containing picture animation next click.</returns>
        public static Newtonsoft.Json.Linq.JObject GetPictureAnimationsR(
            ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc,
            int slideOrder,
            int tlx = 0,
            int tly = 0,
            int brx = 12192000,
            int bry = 6858000,
            int elementOrder = 1,
            int sequenceTimeNodeOrder = 1,
            List<int> parallelTimeNodeOrders = null
            )
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string pictureId = GetPictureId(ref doc, slideOrder, tlx, tly, brx, bry, elementOrder);
            if (pictureId.Length > 0)
            {
                // parallelTimeNodeOrders is passed where the other "R" method passes animation
                // orders, so these numbers are read by Common.GetAnimationAttributesR in that
                // role.
                jObject = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, pictureId);
            }
            return jObject;
        }

        /// <summary>
        /// Get table animations by the slide order, table text, topleft x coordinate, topleft y coordinate, bottomright x coordinate, bottomright y coordinate, element order, sequence timenode order and parallel timenode orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="text">A string value representing the table text.</param>
        /// <param name="tlx">A int value representing the topleft x coordinate.</param>
        /// <param name="tly">A int value representing the topleft y coordinate.</param>
        /// <param name="brx">A int value representing the bottomright x coordinate.</param>
        /// <param name="bry">A int value representing the bottomright y coordinate.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <returns>A JObject value containing table animations.</returns>
        public static Newtonsoft.Json.Linq.JObject GetTableAnimations(
            ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc,
            int slideOrder,
            string text,
            int tlx,
            int tly,
            int brx,
            int bry,
            int elementOrder,
            int sequenceTimeNodeOrder,
            List<int> parallelTimeNodeOrders
            )
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string tableId = GetTableId(ref doc, slideOrder, text, tlx, tly, brx, bry, elementOrder);
            if (tableId.Length > 0)
            {
                jObject = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, tableId);
            }
            return jObject;
        }

        /// <summary>
        /// Get chart animations by the slide order, topleft x coordinate, topleft y coordinate, bottomright x coordinate, bottomright y coordinate, element order, sequence timenode order and parallel timenode orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="tlx">A int value representing the topleft x coordinate.</param>
        /// <param name="tly">A int value representing the topleft y coordinate.</param>
        /// <param name="brx">A int value representing the bottomright x coordinate.</param>
        /// <param name="bry">A int value representing the bottomright y coordinate.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <returns>A JObject value containing chart animations.</returns>
        public static Newtonsoft.Json.Linq.JObject GetChartAnimations(
            ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc,
            int slideOrder,
            int tlx = 0,
            int tly = 0,
            int brx = 12192000,
            int bry = 6858000,
            int elementOrder = 1,
            int sequenceTimeNodeOrder = 1,
            List<int> parallelTimeNodeOrders = null
            )
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string chartId = GetChartId(ref doc, slideOrder, tlx, tly, brx, bry, elementOrder);
            if (chartId.Length > 0)
            {
                jObject = Common.GetAnimationAttributes(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, chartId);
            }
            return jObject;
        }

        /// <summary>
        /// Get chart animations next click by the slide order, topleft x coordinate, topleft y coordinate, bottomright x coordinate, bottomright y coordinate, element order, sequence timenode order and parallel timenode orders.
        /// </summary>
        /// <param name="doc">A presentation document instance being looked at.</param>
        /// <param name="slideOrder">A int value representing the slide order (starts with 0).</param>
        /// <param name="tlx">A int value representing the topleft x coordinate.</param>
        /// <param name="tly">A int value representing the topleft y coordinate.</param>
        /// <param name="brx">A int value representing the bottomright x coordinate.</param>
        /// <param name="bry">A int value representing the bottomright y coordinate.</param>
        /// <param name="elementOrder">A int value representing the element order (starts with 1).</param>
        /// <param name="sequenceTimeNodeOrder">A int value representing the main sequence time node order in the slide timing tree (starts with 0).</param>
        /// <param name="parallelTimeNodeOrders">A list of int values representing the parallel time node orders in the slide timing tree (starts with 0).</param>
        /// <returns>A JObject value containing chart animations next click.</returns>
        public static Newtonsoft.Json.Linq.JObject GetChartAnimationsR(
            ref DocumentFormat.OpenXml.Packaging.PresentationDocument doc,
            int slideOrder,
            int tlx,
            int tly,
            int brx,
            int bry,
            int elementOrder,
            int sequenceTimeNodeOrder,
            List<int> parallelTimeNodeOrders
            )
        {
            Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
            var timing = Common.GetTiming(ref doc, slideOrder);
            string chartId = GetChartId(ref doc, slideOrder, tlx, tly, brx, bry, elementOrder);
            if (chartId.Length > 0)
            {
                // As in GetPictureAnimationsR, the parallel node orders are passed into the
                // argument that GetShapeAnimationsR fills with animation orders.
                jObject = Common.GetAnimationAttributesR(timing, sequenceTimeNodeOrder, parallelTimeNodeOrders, chartId);
            }
            return jObject;
        }
    }
}
