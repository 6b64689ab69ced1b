/*
 * Wraps a word-processing Paragraph so the base class's read-only queries apply to it; it adds no
 * members of its own.
 */
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace Word.Utils
{
	//只读 Paragraph 
	public class MyParagraph: MyOpenXmlElement
    {
		public MyParagraph(Paragraph p) : base(p)
        {
        }
    }   
}
