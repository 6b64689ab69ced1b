/*
 * Checks labelled paragraphs in a Word document and records what it finds in a shared JSON object.
 * Two methods join the text of the runs on one side of a label and record a merge-field marker
 * under "field". A third records whether a paragraph has a page break before it. Each method
 * leaves values unchanged when its paragraph is not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    partial class question_154689
    {
        public void query7(ref WordprocessingDocument doc, ref JObject values)
        {
            var MatchMode = Common.MatchMode.Text;

            var paragraph = Common.GetParagraph(ref doc, "学  号：", 1, MatchMode);
            if (paragraph == null)
            {
                return;
            }
            List<Run> Run = new List<Run>();

            var reverseElements = paragraph.Elements<Run>();
            string RunInnerText = "";
            // Walks the runs in document order and keeps only those before the first run whose
            // text contains the student-name label.
            foreach (var element in reverseElements)
            {
                if (element.InnerText.ToString().Contains("学生姓名"))
                {
                    break;
                }
                Run.Add(element);
            }
            foreach (var rr in Run)
            {
                RunInnerText += rr.InnerText.ToString();
            }
            // The ID label and colon are removed, so the marker test runs only on the text after
            // TrimAll.
            RunInnerText = RunInnerText.Replace("学  号", "").Replace("：", "").TrimAll();
            if (RunInnerText.Contains("MERGEFIELD学号"))
            {
                // JObject.Add requires that "field" is absent, so a second match on the same
                // values object throws.
                values.Add("field", "MERGEFIELD学号");
            }
        }
        public void query(ref WordprocessingDocument doc, ref JObject values)
        {
            var MatchMode = Common.MatchMode.Text;

            var paragraph = Common.GetParagraph(ref doc, "学生姓名：", 1, MatchMode);
            if (paragraph == null)
            {
                return;
            }
            List<Run> Run = new List<Run>();
            // Walking in reverse stops at the last run that holds the label, so only the runs
            // after it are kept.
            var reverseElements = paragraph.Elements<Run>().Reverse();
            string RunInnerText = "";
            foreach (var element in reverseElements)
            {   
                //倒序
                if (element.InnerText.ToString().Contains("学生姓名"))
                {
                    break;
                }
                Run.Add(element);
            }
            // Restores document order before the texts are joined.
            Run.Reverse();
            foreach (var rr in Run)
            {
                RunInnerText += rr.InnerText.ToString();
            }
            RunInnerText = RunInnerText.Replace("学生姓名", "").Replace("：", "").TrimAll();
            if (RunInnerText.Contains("MERGEFIELD姓名"))
            {
                values.Add("field", "MERGEFIELD姓名");
            }
        }

        public void query6(ref WordprocessingDocument doc, ref JObject values)
        {
            var paragraph = Common.GetParagraph(ref doc, "附件4：关于办理学生医保缴费银行卡通知的回执", -1, Common.MatchMode.Text);
            // A rendered page break anywhere inside the paragraph counts as a break before it.
            if(paragraph != null && paragraph.Descendants<LastRenderedPageBreak>().Any())
            {
                values["pageBreakBefore"] = "true";
            }
            // The indexer returns null for a missing key, and the cast makes this a plain
            // reference check. The style lookup runs only when no rendered break was found.
            if (paragraph != null && (object)values["pageBreakBefore"] == null)
            {
                Common.GetParagraphStyleProperties(ref doc, paragraph,
                    new List<string>() { "pageBreakBefore" },
                    ref values);
            }
        }

    }
}
