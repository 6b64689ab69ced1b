/*
 * Reads facts out of an open WordprocessingDocument and returns each set as a Newtonsoft JObject
 * of named string or number values. Each public static query handles one kind of fact: style
 * properties, numbering tied to a style, paragraph and table-cell text, merge markers, break,
 * page, blank-line and comment counts, core document properties, an equation, or a drawn line's
 * anchor. The queries walk the main document part, the style or numbering definitions, or the
 * package properties, and rely on Common helpers to find styles and copy element attributes into
 * the result. Positional arguments (paragraph, table, row, column, shape) count from 1. The
 * methods share no state and can be called in any order, and a style, table, row or paragraph that
 * is not found adds nothing to the result.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// Finds one style by its name and lets Common.GetStyleProperties copy the properties named
        /// in ele_list into a fresh object. An unknown name returns an empty object rather than
        /// null, so callers can always inspect the result. ignore_numbering is passed through
        /// unchanged.
        /// </summary>
        public static JObject GetStyleProperties(ref WordprocessingDocument doc, string styleName, List<string> ele_list, bool ignore_numbering = true)
        {
            JObject styleProperties = new JObject();
            Style style = Common.GetStyleByName(ref doc, styleName);
            if (style != null)
            {
                Common.GetStyleProperties(ref doc, style, ele_list, ref styleProperties, ignore_numbering);
            }
            return styleProperties;
        }

        /// <summary>
        /// Batch form of GetStyleProperties. Each name that resolves to a style gets its own nested
        /// object under that name, and names with no matching style are left out entirely. A name
        /// listed twice makes JObject.Add throw, because a key can be added to a JObject only once.
        /// </summary>
        public static JObject GetStylesProperties(ref WordprocessingDocument doc, List<string> styleNames, List<string> ele_list, bool ignore_numbering)
        {
            JObject StylesProperties = new JObject();
            foreach(string styleName in styleNames)
            {
                Style style = Common.GetStyleByName(ref doc, styleName);
                if(style != null)
                {
                    JObject styleProperties = new JObject();
                    Common.GetStyleProperties(ref doc, style, ele_list, ref styleProperties, ignore_numbering);
                    StylesProperties.Add(styleName, styleProperties);
                }
            }
            return StylesProperties;
        }
        /// <summary>
        /// Finds the first top-level body paragraph whose text contains prevParaKey, then looks in
        /// the paragraph after it for an equation. Only the first OfficeMath there is turned into
        /// text by Common.GetOfficeMath and passed through Common.CheckString. The "officeMath" key
        /// is absent when there is no marker paragraph, no following paragraph or no equation. An
        /// empty key matches the first paragraph, since every string contains the empty string.
        /// </summary>
        public static JObject GetOfficeMath(ref WordprocessingDocument doc, string prevParaKey)
        {
            JObject officeMathInfo = new JObject();
            IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains(prevParaKey));
            if (paragraphs.Any())
            {
                // NextSibling<Paragraph> skips non-paragraph siblings such as tables, so the
                // equation paragraph need not sit directly after the marker.
                Paragraph officeMathPara = paragraphs.First().NextSibling<Paragraph>();
                if (officeMathPara != null)
                {
                    if (officeMathPara.Descendants<DocumentFormat.OpenXml.Math.OfficeMath>().Any())
                    {
                        DocumentFormat.OpenXml.Math.OfficeMath officeMath = officeMathPara.Descendants<DocumentFormat.OpenXml.Math.OfficeMath>().First();
                        string temp_str = "";
                        // Common.GetOfficeMath builds the text by appending to temp_str through
                        // the ref parameter, so the variable must start as an empty string.
                        Common.GetOfficeMath(officeMath, ref temp_str);
                        officeMathInfo.Add("officeMath", Common.CheckString(temp_str));
                    }
                }
            }
            return officeMathInfo;
        }
        /*
            获取某段落的文本信息
        */
        public static JObject GetParagraphText(ref WordprocessingDocument doc, int paraOrder)
        {
            JObject paraTextInfo = new JObject();
            Body body = doc.MainDocumentPart.Document.Body;
            IEnumerable<Paragraph> paragraphs = body.Elements<Paragraph>();
            // paraOrder is 1-based and counts only direct body paragraphs, so paragraphs inside
            // tables are skipped. With 10 paragraphs, paraOrder 3 reads ElementAt(2), and
            // paraOrder 11 leaves the object empty. The text is trimmed before it is stored under
            // "text".
            if (paragraphs.Count() >= paraOrder)
            {
                Paragraph para = paragraphs.ElementAt(paraOrder - 1);
                paraTextInfo.Add("text", para.InnerText.Trim());
            }
            return paraTextInfo;
        }
        /*
            获取表格某列的值
        */
        public static JObject GetTableColumnData(ref WordprocessingDocument doc, string text , int tableOrder , int columnOrder)
        {
            // Collects one column of a table as row-index to cell-text pairs. Row keys start at
            // "0" while columnOrder counts from 1, so columnOrder 2 reads the second cell of every
            // row. A row with fewer cells gets the value "noThisCell", which keeps one entry per
            // row. Cell text is stored untrimmed.
            JObject tableInfo = new JObject();
            var body = doc.MainDocumentPart.Document.Body;

            IEnumerable<Table> tables = body.Elements<Table>();
            // A non-empty text narrows the candidates to tables whose text contains it, and
            // tableOrder then counts among those matches only. With an empty text, tableOrder
            // counts all body tables. Nested tables are never candidates, because Elements yields
            // only direct children of the body.
            if(text.Length > 0)
            {
                tables = tables.Where(tb => tb.InnerText.Contains(text));
            }
            // The filtered sequence is lazy, so Count and ElementAt each re-run the Contains
            // filter over the body's tables.
            if(tables.Count() >= tableOrder)
            {
                var table = tables.ElementAt(tableOrder - 1);
                int rowIndex = 0;//行号
                foreach (var row in table.Elements<TableRow>())
                {
                    IEnumerable<TableCell> cells = row.Elements<TableCell> ();
                    if (cells.Count() >= columnOrder)
                    {
                        tableInfo.Add(rowIndex.ToString(), cells.ElementAt(columnOrder - 1).InnerText);
                    }
                    else
                    {
                        tableInfo.Add(rowIndex.ToString(), "noThisCell");
                    }
                    rowIndex++;
                }
            }
            return tableInfo;
        }
        /*
            获取表格某行的值
        */
        public static JObject GetTableRowData(ref WordprocessingDocument doc, string text, int tableOrder, int rowOrder)
        {
            // Collects one row as column-number to cell-text pairs, with keys starting at "1".
            // tableOrder and rowOrder are 1-based, and a table or row past the end leaves the
            // object empty. The text filter works as in GetTableColumnData.
            JObject tableInfo = new JObject();
            IEnumerable<Table> tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (text.Length > 0)
            {
                tables = tables.Where(tb => tb.InnerText.Contains(text));
            }
            if (tables.Count() >= tableOrder)
            {
                var table = tables.ElementAt(tableOrder - 1);
                int columnIndex = 1;//列号
                IEnumerable<TableRow> rows = table.Elements<TableRow> ();
                if (rows.Count() >= rowOrder)
                {
                    foreach (var cell in rows.ElementAt(rowOrder - 1).Elements<TableCell>())
                    {
                        // Each cell's text is trimmed and converted by Common.ToUTF8. When the
                        // text contains MERGEFIELD and Common.GetFieldKey finds a key, every
                        // occurrence of that key is removed before the text is stored.
                        string cellText = cell.InnerText.Trim();
                        cellText = Common.ToUTF8(cellText);
                        if (cellText.Contains("MERGEFIELD") && Common.GetFieldKey(cellText).Length > 0)
                        {
                            cellText = cellText.Replace(Common.GetFieldKey(cellText), "");
                        }
                        tableInfo.Add(columnIndex.ToString(), cellText);
                        columnIndex++;
                    }
                }
            }
            return tableInfo;
        }

        /*
            获取使用了某个段落样式的编号相关的属性
        */
        /// <param name="useNumLvlCustomProperties">读取编号级别自身的属性（开始值、格式、后缀、级别文本、对齐）</param>
        /// <param name="compareNumberingIndent">读取编号的缩进（ind_*）</param>
        /// <param name="useParagraphIndentInfoOnlyFromStyle">缩进只取样式的段落缩进；否则取编号级别的缩进，样式的缩进覆盖之</param>
        /// <param name="compareRelativeForFirstLineCharsIndent">首行/悬挂字符缩进合为一个相对值 ind_firstLineCharsRelative（首行为正，悬挂为负）</param>
        /// <param name="comparePictureBullet">读取图片项目符号的编号（lvlPicBulletId_val）</param>
        /// <param name="useNumLvlCompositeProperties">读取编号符号的字符属性（rPr）</param>
        public static JObject GetNumberingLinkToStyle(ref WordprocessingDocument doc, string styleId, bool isStart = true, bool isNumfmt = true, bool islvlSuff = true, bool islvlText = true, bool islvlJustification = true,
            bool useNumLvlCustomProperties = true, bool compareNumberingIndent = false, bool useParagraphIndentInfoOnlyFromStyle = false,
            bool compareRelativeForFirstLineCharsIndent = false, bool comparePictureBullet = false, bool useNumLvlCompositeProperties = false)
        {
            // The five level-specific switches are ANDed with useNumLvlCustomProperties. Passing
            // false there suppresses startNumberingVal, numberingFormat, levelSuffix, levelText
            // and levelJustification whatever their own values are.
            JObject numberingInfo = new JObject();
            isStart &= useNumLvlCustomProperties;
            isNumfmt &= useNumLvlCustomProperties;
            islvlSuff &= useNumLvlCustomProperties;
            islvlText &= useNumLvlCustomProperties;
            islvlJustification &= useNumLvlCustomProperties;
            Style style = Common.GetStyleById(ref doc, styleId); //通过样式Id找到具体的样式
            if (style != null && style.StyleParagraphProperties != null)
            {
                StyleParagraphProperties styleParagraphProperties = style.StyleParagraphProperties;
                //找到编号的Id 和缩进级别
                if (styleParagraphProperties.NumberingProperties != null)
                {
                    // The numbering chain runs from the style's numPr to the num instance (matched
                    // by NumberID as a string), then to its abstractNum (matched by
                    // AbstractNumberId), then to the level (matched by LevelIndex). A style
                    // without an ilvl reference is read at level "0". For example, numId 3 with no
                    // ilvl, whose num points at abstractNum 1, takes its values from level 0 of
                    // abstractNum 1.
                    string numberingId = styleParagraphProperties.NumberingProperties.NumberingId.Val.ToString();
                    string numberingLevel = "0";
                    if (styleParagraphProperties.NumberingProperties.NumberingLevelReference != null)
                    {
                        numberingLevel = styleParagraphProperties.NumberingProperties.NumberingLevelReference.Val.ToString();
                    }
                    Numbering numbering = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering;
                    //由编号Id找到AbstractNumId
                    NumberingInstance numberingInstance = numbering.Elements<NumberingInstance>().Where(instance => (string)instance.NumberID == numberingId).FirstOrDefault();
                    if (numberingInstance != null)
                    {
                        var abstractNumId = numberingInstance.AbstractNumId.Val.ToString();
                        //由AbstractNumId得到具体编号
                        var abstractNum = numbering.Elements<AbstractNum>().Where(absNum => (string)absNum.AbstractNumberId == abstractNumId).First();
                        if (abstractNum != null )
                        {
                            Level level = abstractNum.Elements<Level>().Where(lvl => (string)lvl.LevelIndex == numberingLevel).FirstOrDefault();
                            // Each key is added only when the level carries that element and its
                            // switch is on, so a level without a suffix simply has no levelSuffix
                            // key.
                            if (level.StartNumberingValue != null & isStart)
                            {
                                numberingInfo.Add("startNumberingVal", level.StartNumberingValue.Val.ToString());
                            }
                            if (level.NumberingFormat != null & isNumfmt)
                            {
                                numberingInfo.Add("numberingFormat", level.NumberingFormat.Val.ToString());
                            }
                            if (level.LevelSuffix != null & islvlSuff)
                            {
                                numberingInfo.Add("levelSuffix", level.LevelSuffix.Val.ToString());
                            }
                            if (level.LevelText != null & islvlText)
                            {
                                numberingInfo.Add("levelText", level.LevelText.Val.ToString());
                            }
                            if (level.LevelJustification != null & islvlJustification)
                            {
                                numberingInfo.Add("levelJustification", level.LevelJustification.Val.ToString());
                            }
                            // Indentation is read only on request. The style's own Indentation is
                            // passed along so GetNumberingIndent can combine it with the level's.
                            // The resulting keys are written with the indexer, so they replace
                            // same-named keys already in the result.
                            if (compareNumberingIndent)
                            {
                                GetNumberingIndent(level, styleParagraphProperties.Indentation, useParagraphIndentInfoOnlyFromStyle, compareRelativeForFirstLineCharsIndent, ref numberingInfo);
                            }
                            // The picture bullet id is copied as its raw value and not resolved to
                            // the picture it refers to.
                            if (comparePictureBullet && level.LevelPictureBulletId != null)
                            {
                                numberingInfo.Add("lvlPicBulletId_val", level.LevelPictureBulletId.Val.ToString());
                            }
                            // The numbering symbol's run properties go through
                            // Common.GetChildAttributes with an empty element filter into the same
                            // result object as the level values.
                            if (useNumLvlCompositeProperties && level.NumberingSymbolRunProperties != null)
                            {
                                Common.GetChildAttributes(level.NumberingSymbolRunProperties, new List<string>(), ref numberingInfo);
                            }
                        }
                    }
                }
            }
            return numberingInfo;
        }
        /// <summary>
        /// The indents of a numbered style: the level's own indents with the style's over them, or the
        /// style's alone.
        /// </summary>
        static void GetNumberingIndent(Level level, Indentation styleInd, bool onlyFromStyle, bool relativeFirstLineChars, ref JObject values)
        {
            // Attributes are gathered into a scratch object first, so the character-indent rewrite
            // happens before anything reaches values.
            JObject ind = new JObject();
            // The level's indentation lives in its paragraph properties. The null-conditional
            // yields null when the level has none, and then the level contributes nothing.
            Indentation levelInd = level.PreviousParagraphProperties?.Indentation;
            if (!onlyFromStyle && levelInd != null)
            {
                Common.GetChildAttributes(levelInd, new List<string>(), ref ind);
            }
            if (styleInd != null)
            {
                Common.GetChildAttributes(styleInd, new List<string>(), ref ind);
            }
            // On request, the first-line and hanging character indents are folded into one signed
            // number. firstLineChars 200 with no hanging gives 200, hangingChars 150 alone gives
            // -150, and both present give their difference. The two source keys are removed so
            // only the relative value remains.
            if (relativeFirstLineChars && (ind["ind_firstLineChars"] != null || ind["ind_hangingChars"] != null))
            {
                double firstLine = ind["ind_firstLineChars"] != null ? Common.String2Double(ind["ind_firstLineChars"].ToString()) : 0;
                double hanging = ind["ind_hangingChars"] != null ? Common.String2Double(ind["ind_hangingChars"].ToString()) : 0;
                ind.Remove("ind_firstLineChars");
                ind.Remove("ind_hangingChars");
                ind["ind_firstLineCharsRelative"] = firstLine - hanging;
            }
            // Indexer assignment overwrites same-named keys in values instead of throwing as Add
            // would.
            foreach (var item in ind)
            {
                values[item.Key] = item.Value;
            }
        }

        /*
            获取使用了某个段落样式的编号相关的属性
        */
        public static JObject GetNumberingLinkToStyleExt(ref WordprocessingDocument doc, string styleName, bool isStart, bool isNumfmt, bool islvlSuff = true, bool islvlText = true, bool islvlJustification = true)
        {
            // Follows the same chain as GetNumberingLinkToStyle but finds the style by its name
            // instead of its id. isStart and isNumfmt have no defaults, and there are no indent,
            // picture-bullet or symbol run-property options.
            JObject numberingInfo = new JObject();
            Style style = Common.GetStyleByName(ref doc, styleName); //通过样式名找到具体的样式
            if (style != null && style.StyleParagraphProperties != null)
            {
                StyleParagraphProperties styleParagraphProperties = style.StyleParagraphProperties;
                //找到编号的Id 和缩进级别
                if (styleParagraphProperties.NumberingProperties != null)
                {
                    string numberingId = styleParagraphProperties.NumberingProperties.NumberingId.Val.ToString();
                    string numberingLevel = "0";
                    if (styleParagraphProperties.NumberingProperties.NumberingLevelReference != null)
                    {
                        numberingLevel = styleParagraphProperties.NumberingProperties.NumberingLevelReference.Val.ToString();
                    }
                    Numbering numbering = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering;
                    //由编号Id找到AbstractNumId
                    NumberingInstance numberingInstance = numbering.Elements<NumberingInstance>().Where(instance => (string)instance.NumberID == numberingId).FirstOrDefault();
                    if (numberingInstance != null)
                    {
                        var abstractNumId = numberingInstance.AbstractNumId.Val.ToString();
                        //由AbstractNumId得到具体编号
                        var abstractNum = numbering.Elements<AbstractNum>().Where(absNum => (string)absNum.AbstractNumberId == abstractNumId).First();
                        if (abstractNum != null)
                        {
                            Level level = abstractNum.Elements<Level>().Where(lvl => (string)lvl.LevelIndex == numberingLevel).FirstOrDefault();
                            if (level.StartNumberingValue != null & isStart)
                            {
                                numberingInfo.Add("startNumberingVal", level.StartNumberingValue.Val.ToString());
                            }
                            if (level.NumberingFormat != null & isNumfmt)
                            {
                                numberingInfo.Add("numberingFormat", level.NumberingFormat.Val.ToString());
                            }
                            if (level.LevelSuffix != null & islvlSuff)
                            {
                                numberingInfo.Add("levelSuffix", level.LevelSuffix.Val.ToString());
                            }
                            if (level.LevelText != null & islvlText)
                            {
                                numberingInfo.Add("levelText", level.LevelText.Val.ToString());
                            }
                            if (level.LevelJustification != null & islvlJustification)
                            {
                                numberingInfo.Add("levelJustification", level.LevelJustification.Val.ToString());
                            }
                        }
                    }
                }
            }
            return numberingInfo;
        }
        /*
            获取符合某个样式名格式的个数
        */
        public static JObject GetStyleCounts(ref WordprocessingDocument doc, List<string> regexPatterns)
        {
            // count is shared across all patterns, so a style whose name matches two patterns is
            // counted twice. With patterns "^Heading" and "1$" and a style named "Heading 1", the
            // result is 2. IsMatch succeeds anywhere in the name unless the pattern is anchored.
            JObject res = new JObject();
            int count = 0;
            //获取全部样式
            IEnumerable<Style> styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
            foreach(string regexPattern in regexPatterns)
            {
                // Each pattern is compiled once and tested against every style in the styles part,
                // including character and table styles.
                Regex reg = new Regex(regexPattern);
                foreach (Style style in styles)
                {
                    if (reg.IsMatch(style.StyleName.Val.ToString()))
                    {
                        count++;
                    }
                }
            }
            res.Add("styleCounts", count);
            return res;
        }
        /*
            获取某文档的页数
        */
        public static JObject GetPageCounts(ref WordprocessingDocument doc)
        {
            JObject pageCountInfo = new JObject();
            Body body = doc.MainDocumentPart.Document.Body;
            // Counts the rendered page breaks or, when there are more, the manual page breaks,
            // plus one for the first page. Word also marks a manual page break as rendered, so
            // the two are not added. The result follows the last rendering and the break markup,
            // not a fresh layout.
            int totalPage = Math.Max(body.Descendants<LastRenderedPageBreak>().Count(), body.Descendants<Break>().Count(b => b.Type != null && b.Type.Value == BreakValues.Page)) + 1;
            pageCountInfo.Add("pageCounts", totalPage);
            return pageCountInfo;
        }
        /*
            获取从某个表格算起的第某行，看是否横向纵向合并了
        */
        public static JObject GetTableRowMerge(ref WordprocessingDocument doc, string text, int tableOrder = 1, int rowOrder = 1)
        {
            // Builds one string describing the vertical merge state of each cell in a row. A cell
            // with a vMerge element contributes "VMerge" followed by the text of its Val when set,
            // and any other cell contributes "HMerge". A row of three cells where only the first
            // has a vMerge without Val gives "VMergeHMergeHMerge".
            JObject mergeInfo = new JObject();

            // Here text is always applied as a filter, but an empty text still matches every table
            // because any string contains "".
            IEnumerable<Table> tables = doc.MainDocumentPart.Document.Body.Elements<Table>().Where(tb => tb.InnerText.Contains(text));
            if (tables.Count() >= tableOrder)
            {
                var table = tables.ElementAt(tableOrder - 1);
                var rows = table.Elements<TableRow>();
                // ElementAtOrDefault returns null for a rowOrder past the last row, so the result
                // stays empty instead of throwing.
                TableRow row = rows.ElementAtOrDefault(rowOrder - 1);
                if (row != null)
                {
                    var cells = row.Elements<TableCell>();
                    string mergeInformation = "";
                    foreach (var cell in cells)
                    {
                        TableCellProperties cellProperties = cell.TableCellProperties;
                        if (cellProperties != null && cellProperties.VerticalMerge != null)
                        {
                            mergeInformation += "VMerge";
                            if (cellProperties.VerticalMerge.Val != null)
                            {
                                mergeInformation += cell.TableCellProperties.VerticalMerge.Val.ToString();
                            }
                        }
                        else
                        {
                            mergeInformation += "HMerge";
                        }
                    }
                    mergeInfo.Add("mergeInformation", mergeInformation);
                }
            }
            return mergeInfo;
        }
        /*
            获取文档的分页符个数
        */
        public static JObject GetBreakCount(ref WordprocessingDocument doc, string type = "")
        {
            // The type "all" counts every break. The default empty type counts only breaks with no
            // type attribute. Any other value counts breaks whose Type, as a string, equals it.
            // Breaks anywhere under the body are included, those inside tables too.
            JObject res = new JObject();
            IEnumerable<Break> breaks = doc.MainDocumentPart.Document.Body.Descendants<Break>();
            int PageBreakCount = 0;//分页符个数
            if(type == "all")
            {
                // Returns early because the per-break loop below would give a different count for
                // "all".
                res.Add("count", breaks.Count());
                return res;
            }
            foreach (Break br in breaks)
            {
                if(type == "")
                {
                    if (br.Type == null)
                    {
                        PageBreakCount++;
                    }
                }
                else
                {
                    if (br.Type != null && br.Type.ToString() == type)
                    {
                        PageBreakCount++;
                    }
                }
            }
            res.Add("count", PageBreakCount);
            return res;
        }
        /*
            获取文档的属性值
        */
        public static JObject GetDocProperties(ref WordprocessingDocument doc, List<string> properties)
        {
            // Reads only title, creator, subject and keywords from the package core properties,
            // and only those whose names appear in properties. Unknown names are ignored, and a
            // property with no value is left out rather than stored as null. A document without a
            // core properties part yields an empty object.
            JObject docProperties = new JObject();
            CoreFilePropertiesPart docPro = doc.CoreFilePropertiesPart;
            if(docPro == null)
            {
                return docProperties;
            }
            // PackageProperties comes from the OPC package that owns the core properties part.
            var prs = docPro.OpenXmlPackage.PackageProperties;
            if(prs == null)
            {
                return docProperties;
            }
            if (properties.Contains("title"))
            {
                var title = prs.Title;
                if (title != null)
                {
                    docProperties.Add("title", title);
                }
            }
            if (properties.Contains("creator"))
            {
                var creator = prs.Creator;
                if (creator != null)
                {
                    docProperties.Add("creator", creator);
                }
            }
            if (properties.Contains("subject"))
            {
                var subject = prs.Subject;
                if (subject != null)
                {
                    docProperties.Add("subject", subject);
                }
            }
            if (properties.Contains("keywords"))
            {
                var keywords = prs.Keywords;
                if (keywords != null)
                {
                    docProperties.Add("keywords", keywords);
                }
            }
            
            return docProperties;
        }

        /// <summary>
        /// Counts top-level body paragraphs that contain no runs at all. A paragraph holding
        /// section properties is excluded because it carries a section break. A paragraph with an
        /// empty run, or with a run of only spaces, is not counted as blank.
        /// </summary>
        public static JObject GetBlankLineCounts(ref WordprocessingDocument doc)
        {
            JObject res = new JObject();
            //查询出来的段落
            IEnumerable<Paragraph> paragraphcheck = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            int count = 0;

            foreach (Paragraph p in paragraphcheck)
            {
                if (p.Descendants<Run>().Count() == 0 && p.Descendants<SectionProperties>().Count() == 0)
                {
                    count++;
                }
            }

            res.Add("blankLineCounts", count);
            return res;
        }


        /// <summary>
        /// The comment count is the number of child elements under the comments part root, and it
        /// is 0 when the document has no comments part.
        /// </summary>
        public static JObject GetCommentCounts(ref WordprocessingDocument doc)
        {
            JObject res = new JObject ();
            int i = 0;
            if(doc.MainDocumentPart.WordprocessingCommentsPart!=null)
            {
                i = doc.MainDocumentPart.WordprocessingCommentsPart.Comments.ChildElements.Count();
            }
            
          
            res.Add("commentCounts", i);
            return res;
        }
        /*
            取得某个个矢量图里的属性
        */
        public static JObject GetLineProperties(ref WordprocessingDocument doc, int shapeIndex, List<string> elementsList)
        {
            // Treats each AlternateContent block that contains a VML line as one shape, numbered
            // from 1 in document order. From the shapeIndex-th block it takes the first Choice
            // branch. If that branch has a DrawingML anchor, it copies the attributes listed in
            // elementsList through Common.GetChildAttributes; otherwise the object stays empty.
            JObject lineShapeInfo = new JObject();
            var body = doc.MainDocumentPart.Document.Body;
            // Descendants searches the whole block, so the VML line may sit in any branch,
            // including the fallback. The properties, however, are read only from the first
            // Choice.
            IEnumerable<AlternateContent> AlternateContents =body.Descendants<AlternateContent>().Where(altC => altC.Descendants<DocumentFormat.OpenXml.Vml.Line>().Any());
            if(AlternateContents.Count() >= shapeIndex)
            {
                var alternateContent = AlternateContents.ElementAt(shapeIndex - 1);
                if (alternateContent.Elements<DocumentFormat.OpenXml.AlternateContentChoice>().Any())
                {
                    var alternateContentChoice = alternateContent.Elements<DocumentFormat.OpenXml.AlternateContentChoice>().First();
                    if (alternateContentChoice.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().Any())
                    {
                        Common.GetChildAttributes(alternateContentChoice.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().First(),elementsList, ref lineShapeInfo,1, "");
                    }
                }
            }
            return lineShapeInfo;
        }
    }
}
