/*
 * Compares paragraph and style formatting between a user document and a reference document and
 * returns both sides together with the comparison outcome as JSON. Each method runs the same ZGet
 * extraction on both documents with identical arguments, so the two JObjects describe the same
 * selection, then passes them to Common.Equals or Common.NotEquals depending on the CompareMode.
 * Those fill a result object passed by ref. Every returned object has the keys property, user,
 * reference and result in that order, and property names the check that produced it.
 */
using Pelbelio.Doc;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace Word
{
    public class ZCheck
    {

        /// <summary>
        /// Passes pattern, options and index unchanged to ZGet for both documents, so paragraph
        /// selection is identical on each side.
        /// </summary>
        public static JObject CheckParagraphFormats(Document userDoc, Document refDoc, string pattern, RegexOptions options, int index, CompareMode mode, params ParagraphFormat[] formats)
        {
            JObject ret = new JObject();
            JObject user = ZGet.GetParagraphFormats(userDoc, pattern, options, index, formats);
            JObject reference = ZGet.GetParagraphFormats(refDoc, pattern, options, index, formats);
            JObject result = new JObject();
            // Only EQUAL and NOT_EQUAL fill result; any other mode leaves it an empty object,
            // while user and reference are still returned.
            switch (mode)
            {
                case CompareMode.EQUAL:
                    Common.Equals(user, reference, ref result);
                    break;
                case CompareMode.NOT_EQUAL:
                    Common.NotEquals(user, reference, ref result);
                    break;
            }
            // Both CheckParagraphFormats overloads use this label, so a consumer cannot tell from
            // property alone whether options and index were given.
            ret.Add("property", "ParagraphFormats");
            ret.Add("user", user);
            ret.Add("reference", reference);
            ret.Add("result", result);

            return ret;
        }


        /// <summary>
        /// Uses the ZGet overload that takes only a pattern, so any regex options and index come
        /// from that overload rather than from the caller.
        /// </summary>
        public static JObject CheckParagraphFormats(Document userDoc, Document refDoc, string pattern, CompareMode mode, params ParagraphFormat[] formats)
        {
            JObject ret = new JObject();
            JObject user = ZGet.GetParagraphFormats(userDoc, pattern, formats);
            JObject reference = ZGet.GetParagraphFormats(refDoc, pattern, formats);
            JObject result = new JObject();
            switch (mode)
            {
                case CompareMode.EQUAL:
                    Common.Equals(user, reference, ref result);
                    break;
                case CompareMode.NOT_EQUAL:
                    Common.NotEquals(user, reference, ref result);
                    break;
            }
            ret.Add("property", "ParagraphFormats");
            ret.Add("user", user);
            ret.Add("reference", reference);
            ret.Add("result", result);

            return ret;
        }

        /// <summary>
        /// Checks a single format over the paragraphs listed in paras; mode defaults to EQUAL, and
        /// the label is the singular ParagraphsFormat.
        /// </summary>
        public static JObject CheckParagraphsFormat(Document userDoc, Document refDoc, Dictionary<string, int> paras, ParagraphFormat format, CompareMode mode = CompareMode.EQUAL)
        {
            JObject ret = new JObject();
            JObject user = ZGet.GetParagraphsFormat(userDoc, paras, format);
            JObject reference = ZGet.GetParagraphsFormat(refDoc, paras, format);
            JObject result = new JObject();
            switch (mode)
            {
                case CompareMode.EQUAL:
                    Common.Equals(user, reference, ref result);
                    break;
                case CompareMode.NOT_EQUAL:
                    Common.NotEquals(user, reference, ref result);
                    break;
            }
            ret.Add("property", "ParagraphsFormat");
            ret.Add("user", user);
            ret.Add("reference", reference);
            ret.Add("result", result);

            return ret;
        }

        /// <summary>
        /// Checks several formats over the same paras; mode has no default here because the params
        /// array must come last.
        /// </summary>
        public static JObject CheckParagraphsFormats(Document userDoc, Document refDoc, Dictionary<string, int> paras, CompareMode mode, params ParagraphFormat[] formats)
        {
            JObject ret = new JObject();
            JObject user = ZGet.GetParagraphsFormats(userDoc, paras, formats);
            JObject reference = ZGet.GetParagraphsFormats(refDoc, paras, formats);
            JObject result = new JObject();
            switch (mode)
            {
                case CompareMode.EQUAL:
                    Common.Equals(user, reference, ref result);
                    break;
                case CompareMode.NOT_EQUAL:
                    Common.NotEquals(user, reference, ref result);
                    break;
            }
            ret.Add("property", "ParagraphsFormats");
            ret.Add("user", user);
            ret.Add("reference", reference);
            ret.Add("result", result);

            return ret;
        }

        /// <summary>
        /// Reads formats from the style named stylename in each document rather than from
        /// paragraphs, so direct paragraph formatting does not enter this comparison.
        /// </summary>
        public static JObject CheckStyleParagraphFormats(Document userDoc, Document refDoc, string stylename, CompareMode mode, params ParagraphFormat[] formats)
        {
            JObject ret = new JObject();
            JObject user = ZGet.GetStyleParagraphFormats(userDoc, stylename, formats);
            JObject reference = ZGet.GetStyleParagraphFormats(refDoc, stylename, formats);
            JObject result = new JObject();
            switch (mode)
            {
                case CompareMode.EQUAL:
                    Common.Equals(user, reference, ref result);
                    break;
                case CompareMode.NOT_EQUAL:
                    Common.NotEquals(user, reference, ref result);
                    break;
            }
            ret.Add("property", "StyleParagraphFormats");
            ret.Add("user", user);
            ret.Add("reference", reference);
            ret.Add("result", result);

            return ret;
        }
    }
}
