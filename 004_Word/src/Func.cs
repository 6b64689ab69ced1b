/*
 * Declares two callback shapes that take JSON values by reference, letting callees replace the
 * caller's object.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Pelbelio.Doc;
using DocumentFormat.OpenXml;
using Word;
using Newtonsoft.Json.Linq;

namespace Word
{
    /// <summary>
    /// This shape also receives the open Word document by reference.
    /// </summary>
    public delegate void Func(ref WordprocessingDocument doc, ref JObject values);
    public delegate void Func2(ref JObject values);
}
