/*
 * Returns an empty JSON object for an open presentation and a list of element names.
 */
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using System.Collections.Generic;

namespace DynamicCompile
{
    public class Get
    {
        public JObject get(PresentationDocument doc, List<string> ele_list)
        {
            // Each call builds a new object, so callers can modify their result independently.
            return new JObject();
        }
    }
}
