/*
 * Holds a running score, the user and answer file names and their document handles for one
 * presentation question, and reports the question as available.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    partial class wps_143453
    {
        double totalScore = 0;
        private const string user_file = "WPP.pptx";
        /// <summary>
        /// The answer file name is the same string as the user file name.
        /// </summary>
        private const string answer_file = "WPP.pptx";
        private PresentationDocument user_doc = null;
        private PresentationDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed string without reading the score, file names or documents.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
    }
}
