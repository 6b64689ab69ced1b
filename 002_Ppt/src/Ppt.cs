/*
 * Represents one slide of an Open XML presentation package, located by its 1-based order. Each
 * SlideClass constructor passes the package, plus text in one overload, to Common.GetSlide.
 * BackgroundClass and TransitionClass hold string settings for background colour and transition.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Validation;


namespace Ppt
{
    public class SlideClass
    {
        /// <summary>
        /// Set only by the order-only constructor; the text overload leaves it at 0.
        /// </summary>
        private int SlideOrder;

        private BackgroundClass backgroundClass;
        private TransitionClass transitionClass;
        /// <summary>
        /// 返回指定的幻灯片类
        /// </summary>
        /// <param name="doc">PPT包</param>
        /// <param name="slideOrder"> 幻灯片的序号,值从1开始</param>
        public SlideClass(ref PresentationDocument doc, int slideOrder)
        {
            this.SlideOrder = slideOrder;
            Common.GetSlide(ref doc, slideOrder);
        }

        /// <summary>
        /// Forwards the text and order to Common.GetSlide without recording the order.
        /// </summary>
        public SlideClass(ref PresentationDocument doc, String text, int slideOrder)
        {
            Common.GetSlide(ref doc, text, slideOrder);
        }
    }

    class BackgroundClass
    {
        public String BackgroundColor;
        public BackgroundClass()
        {
        }
    }

    class TransitionClass
    {
        public String TransitionType;
        public String TransitionTime;

        public TransitionClass()
        {
        }
    }
}
