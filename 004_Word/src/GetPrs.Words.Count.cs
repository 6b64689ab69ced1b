/*
 * Counts how many times each given word occurs in the body text and returns one count per word,
 * keyed by the word.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 统计单词出现次数
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="words"></param>
        /// <returns></returns>
        public static JObject GetWordsCount(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, List<string> words)
        {
            JObject prs_obj = new JObject();
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                // Inner text joins all the body's runs and paragraphs without separators, so a
                // word split across two paragraphs can match as if it were continuous.
                string text = body.InnerText;
                foreach (var word in words)
                {
                    // The word is used as a regular-expression pattern and matches do not overlap.
                    // For example, "aa" in "aaaa" counts 2, and "a.c" also matches "abc". Passing
                    // the same word twice makes Add throw.
                    prs_obj.Add(word, Regex.Matches(text, word).Count);
                }
            }
            return prs_obj;
        }
    }
}
