/*
 * Declares a class with only an empty parameterless constructor, so it carries no state or
 * behavior.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using Pelbelio.Doc;
using Pelbelio.Doc.Documents;

namespace Word.Utils
{
    public class GetResult
    {
        public GetResult()
        {

        }
    }
}
