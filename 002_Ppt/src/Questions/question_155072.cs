/*
 * Holds the state for checking a PowerPoint question: a running score, file names, Open XML
 * presentation handles, and a fixed availability status.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;

namespace Ppt.Questions
{
    partial class question_155072
    {
        private double totalScore = 0;

        private const string user_file = "yswg.pptx";
        private const string source_file = "";
        private const string answer_file = "yswg.pptx";

        private PresentationDocument user_doc;
        private PresentationDocument source_doc;
        private PresentationDocument answer_doc;

        public string Availability()
        {
            // Returns the same status on every call, without reading any file or document field.
            return "available";
        }
    }
}
