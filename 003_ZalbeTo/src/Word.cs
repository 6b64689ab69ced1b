/*
 * Grades Word documents against JSON rules, building a total score and a list of error messages.
 * Calc opens each listed file read-only into the shared doc field and passes each of its rules to
 * DispatchCalc. Rule code finds paragraphs, table cells, styles and font settings through the
 * lookup helpers here, then reports pass or fail through DealResult. The document is closed and
 * doc reset before the next file is opened. totalScore and wrongInfo carry results across all
 * files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

namespace ZalbeTo
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Drawing.Wordprocessing;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Validation;
    using DocumentFormat.OpenXml.Wordprocessing;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using A = DocumentFormat.OpenXml.Drawing;
    partial class Word
    {
        /// <summary>
        /// Sum of the points of all passed rules. Calc does not reset it, so repeated Calc calls
        /// keep adding to it.
        /// </summary>
        private float totalScore;
        /// <summary>
        /// Points of the rule being checked; DealResult adds it to totalScore on success and then
        /// clears it.
        /// </summary>
        private float curScore;
        /// <summary>
        /// The file open for the current profile, or null between files; every lookup helper reads
        /// from it.
        /// </summary>
        private WordprocessingDocument doc;

        public float GetScore()
        {
            return this.totalScore;
        }
        public List<string> GetWrongInfo()
        {
            return this.wrongInfo;
        }
        /// <summary>
        /// Splits a cell reference such as "C12" into colOrder 3 and rowOrder 12. Only the first
        /// character is the column, from A to T. Any other letter, including lowercase, gives
        /// colOrder 0. Anything after the first character must parse as an integer. References
        /// shorter than two characters return false and leave both outputs unchanged.
        /// </summary>
        private bool GetOrderByRange(string range, ref int rowOrder, ref int colOrder)
        {
            if (range.Length < 2)
            {
                return false;
            }
            ArrayList columnLetters = new ArrayList() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T" };
            string sCol = range.Substring(0, 1);
            colOrder = columnLetters.IndexOf(sCol) + 1;
            rowOrder = int.Parse(range.Substring(1));
            return true;
        }
        /// <summary>
        /// Returns the first paragraph anywhere in the body, table cells included, whose text
        /// contains paraKey. If noParaKey is not empty, it also requires that the text not contain
        /// noParaKey. Returns null when nothing matches.
        /// </summary>
        private Paragraph GetParagraphByKey(string paraKey, string noParaKey = "")
        {
            foreach (var TheParagraph in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
            {
                if (TheParagraph.InnerText.Contains(paraKey))
                {
                    if (noParaKey == "")
                    {
                        return TheParagraph;
                    }
                    else if (TheParagraph.InnerText.Contains(noParaKey) == false)
                    {
                        return TheParagraph;
                    }
                    
                }
            }
            return null;
        }
        /// <summary>
        /// Yields every paragraph containing paraKey, lazily, in document order, so each
        /// enumeration walks the body again.
        /// </summary>
        private IEnumerable<Paragraph> GetParagraphsByKey(string paraKey)
        {
            foreach (var TheParagraph in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
            {
                if (TheParagraph.InnerText.Contains(paraKey))
                {
                    yield return TheParagraph;
                }
            }
        }
        private IEnumerable<SectionProperties> GetParaSections()
        {
            foreach (var TheSection in doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>())
            {
                yield return TheSection;
            }
        }
        /// <summary>
        /// Both numbers are 1-based. Only tables directly under the body count, not nested ones.
        /// tableOrder must be between 1 and the number of such tables. A rowOrder above the row
        /// count returns null.
        /// </summary>
        private TableRow GetRow(int tableOrder, int rowOrder)
        {
            var allTable = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (allTable.Count() == 0)
            {
                return null;
            }
            var rows = allTable.ElementAt(tableOrder - 1).Elements<TableRow>();
            if (rows.Count() < rowOrder)
            {
                return null;
            }
            return rows.ElementAt(rowOrder - 1);
        }
        /// <summary>
        /// Uses the same 1-based numbering as GetRow; a missing row or a colOrder above the cell
        /// count gives null.
        /// </summary>
        private TableCell GetCell(int tableOrder, int rowOrder, int colOrder)
        {
            var row = GetRow(tableOrder, rowOrder);
            if (row == null)
            {
                return null;
            }
            var cells = row.Elements<TableCell>();
            if (cells.Count() < colOrder)
            {
                return null;
            }
            return cells.ElementAt(colOrder - 1); ;
        }
        /// <summary>
        /// Returns the first style whose id text equals styleId, or null when there is no styles
        /// part or no match.
        /// </summary>
        private Style GetStyleById(string styleId)
        {
            StyleDefinitionsPart styleDef = doc.MainDocumentPart.StyleDefinitionsPart;
            if (styleDef == null)
            {
                return null;
            }
            var stylesId = styleDef.Styles.Elements<Style>().Where(s => s.StyleId.ToString() == styleId);
            if (stylesId.Count() == 0)
            {
                return null;
            }
            return stylesId.FirstOrDefault();
        }
        /// <summary>
        /// Matches the style's display name, not its id; Calc's helpers ask for "Normal" this way.
        /// </summary>
        private Style GetStyleByName(string name)
        {
            StyleDefinitionsPart styleDef = doc.MainDocumentPart.StyleDefinitionsPart;
            if (styleDef == null)
            {
                return null;
            }
            foreach (var style in styleDef.Styles.Elements<Style>())
            {
                if (style.StyleName != null)
                {
                    if (style.StyleName.Val != null)
                    {
                        if (style.StyleName.Val.ToString() == name)
                        {
                            return style;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// propType 0 collects fonts and 1 collects font sizes; any other value returns an empty
        /// string. For each matching paragraph, the first values come from its runs, then from its
        /// paragraph style, or from Normal when no style is set. All values are joined with ";".
        /// Example: a run with Ascii "Arial" and EastAsia "SimSun" in a Normal paragraph with Ascii
        /// "Calibri" gives "Arial;SimSun;Calibri". Sizes are the raw w:sz values in half-points, so
        /// 24 means 12 pt.
        /// </summary>
        private string GetParaProperty(string paraKey, int propType)
        {
            var paraList = GetParagraphsByKey(paraKey);
            string property = "";
            foreach (var para in paraList)
            {
                if (propType == 0)  //字体
                {
                    var runs = para.Descendants<RunFonts>().FirstOrDefault();
                    if (runs != null && runs.Ascii != null)
                    {
                        property += (property == "" ? "" : ";") + runs.Ascii.ToString();
                    }
                    if (runs != null && runs.EastAsia != null)
                    {
                        property += (property == "" ? "" : ";") + runs.EastAsia.ToString();
                    }
                }
                else if (propType == 1) //字号
                {
                    var fontSz = para.Descendants<FontSize>().FirstOrDefault();
                    if (fontSz != null)
                    {
                        property += (property == "" ? "" : ";") + fontSz.Val.ToString();
                    }
                }
                // The style is read even when the paragraph sets its own values, so both the
                // direct and the inherited values end up in the result.
                Style curStyle = null;
                var styleId = para.Descendants<ParagraphStyleId>().FirstOrDefault();
                if (styleId == null || styleId.Val == null)
                {
                    curStyle = GetStyleByName("Normal");
                }
                else
                {
                    curStyle = GetStyleById(styleId.Val.ToString());
                }
                if (curStyle != null)
                {
                    if (propType == 0)  //字体
                    {
                        var runs = curStyle.Descendants<RunFonts>().FirstOrDefault();
                        if (runs != null && runs.Ascii != null)
                        {
                            property += (property=="" ? "" :";")+runs.Ascii.ToString();
                        }
                        if (runs != null && runs.EastAsia != null)
                        {
                            property += (property == "" ? "" : ";") + runs.EastAsia.ToString();
                        }
                    }
                    else if (propType == 1) //字号
                    {
                        var fontSz = curStyle.Descendants<FontSize>().FirstOrDefault();
                        if (fontSz != null)
                        {
                            property += (property == "" ? "" : ";") + fontSz.Val.ToString();
                        }
                    }
                }
            }
            return property;
        }
        /// <summary>
        /// rules must be a JSON array of objects with "file" and "rules"; entries missing either
        /// key are skipped. rootPath is stored in filePath and also prefixed to each file name.
        /// </summary>
        public void Calc(string rules,string rootPath)
        {
            filePath = rootPath;
            var profiles = (JArray)JsonConvert.DeserializeObject(rules);

            foreach (var t in profiles)
            {
                JObject profile = (JObject)t;
                if (profile["file"] != null && profile["rules"] != null)
                {

                    string fileName = profile["file"].ToString();
                    if (!OpenFile(fileName, rootPath))
                    {
                        continue;
                    }
                    JArray rules1 = (JArray)profile["rules"];
                    foreach (var t1 in rules1)
                    {
                        JObject job1 = (JObject)t1;
                        // A rule that throws still counts as a failure: its own "wrongInfo" text
                        // is recorded and the remaining rules go on.
                        try
                        {
                            DispatchCalc(job1);
                        }
                        catch
                        {
                            this.wrongInfo.Add(job1["wrongInfo"].ToString());
                        }
                    }

                    // Clearing doc matters for the next file: OpenFile reports success by testing
                    // doc for null. A stale handle would make a failed open look like success.
                    if (doc != null)
                    {
                        try
                        {
                            doc.Close();
                            doc = null;
                        }
                        catch
                        {
                            this.wrongInfo.Add("关闭文件失败！请重启软件！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// rootPath is joined to the name with no separator added, so it must end with one. The
        /// checks run in order: missing file, empty file, then open failure. Each adds a message
        /// and returns false. The file is opened read-only.
        /// </summary>
        private bool OpenFile(string filename, string rootPath)
        {
            filename = rootPath + filename;
            if (!File.Exists(filename))
            {
                this.wrongInfo.Add("文件“" + filename + "”不存在；");
                return false;
            }
            FileInfo fileInfo = new FileInfo(filename);
            if (fileInfo.Length == 0)
            {
                this.wrongInfo.Add("文件“" + filename + "”内容为空；");
                return false;
            }
            try
            {
                doc = WordprocessingDocument.Open(filename, false);
            }
            catch (Exception e)
            {
                this.wrongInfo.Add("文件“" + filename + "”读取失败，请检查文件后重试，错误详情:" + e.Message);
            }
            return doc != null;
        }

        /// <summary>
        /// Callers set curScore and curWrong before each call. A pass adds the points, and a fail
        /// records curWrong unless it is empty. Both are then cleared so values never carry into
        /// the next rule.
        /// </summary>
        private void DealResult(bool result)
        {
            if (result)
            {
                this.totalScore += this.curScore;
            }
            else
            {
                if (this.curWrong != "")
                {
                    this.wrongInfo.Add(this.curWrong);
                }
            }
            this.curScore = 0;
            this.curWrong = "";
        }
    }
}
