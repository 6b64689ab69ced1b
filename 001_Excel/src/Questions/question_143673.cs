/*
 * Sets up four empty JSON containers per instance through field initializers and defines only an
 * empty constructor, so a new instance starts with all four empty.
 */
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using Drawing = DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace Excel.Questions
{
    class question_143673 
    { 
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();


        public question_143673()
        {

        }

    }
}
