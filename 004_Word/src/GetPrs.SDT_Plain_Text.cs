/*
 * Lists the aliases of the plain-text content controls inside one top-level block content control
 * of the body. It picks the block by a 1-based index among the body's direct SdtBlock children. It
 * then walks every alias under that block and records each one whose properties mark it as plain
 * text with placeholder settings.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取所有的纯文本内容控件标记
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sdtBlockIndex"></param>
        /// <returns></returns>
        public static Newtonsoft.Json.Linq.JObject GetAllPlainTextSdtAlias(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, int sdtBlockIndex)
        {
            Newtonsoft.Json.Linq.JObject prs_obj = new Newtonsoft.Json.Linq.JObject();
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                IEnumerable<SdtBlock> sdtBlocks = body.Elements<SdtBlock>();
                // Only direct children of the body are counted, so content controls nested in
                // tables or other blocks do not count toward the index; an index past the end
                // returns an empty object.
                if (sdtBlocks.Count() < sdtBlockIndex) return prs_obj;
                SdtBlock sdtBlock = sdtBlocks.ElementAt(sdtBlockIndex - 1);
                IEnumerable<SdtAlias> sdtAliases = sdtBlock.Descendants<SdtAlias>();
                foreach (SdtAlias sdtAlias in sdtAliases)
                {
                    // The nearest enclosing properties element is the one this alias belongs to,
                    // so nested controls each test their own settings.
                    SdtProperties sdtProperties = sdtAlias.Ancestors<SdtProperties>().FirstOrDefault();
                    if (sdtProperties.Elements<SdtPlaceholder>().Any() && sdtAlias.Val != null && sdtProperties != null && sdtProperties.Elements<SdtContentText>().Any())
                    {
                        // The alias text becomes a key set to true, so the result works as a set;
                        // two controls with the same alias collapse into one key.
                        prs_obj[sdtAlias.Val.ToString()] = true;
                    }
                }
            }
            return prs_obj;
        }
    }
}
