/*
 * Answers yes/no questions about the formatting of the Word document held in `doc`, for drawings,
 * equations, paragraph indents and spacing, fonts, tab stops, borders, shading, deleted text and
 * core properties. Most methods get candidate paragraphs from GetParagraphsByKey and return true
 * on the first paragraph or element that matches, and false only after every candidate fails.
 * Several fall back to the paragraph's own style, or to the style named "Normal" when no style id
 * is set, if the direct formatting does not match. Values are compared as the string form of the
 * raw OOXML attributes, so callers must pass numbers in the file's own units, such as twips,
 * half-points or hundredths of a character. The methods only read the document, and the only state
 * they share is `doc`.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using M = DocumentFormat.OpenXml.Math;
using WPS = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Office2010.Word;

namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// CheckDrawingObj：指定图形中名称包含subType（且包含文本value1）的形状数目是否等于subNum
        /// </summary>
        /// <param name="parentType"></param>
        /// <param name="subType"></param>
        /// <param name="subNum"></param>
        /// <returns></returns>
        bool CheckDrawingObj(string parentType, string subType, int subNum, string value1 = "", string value2 = "")
        {
            // Each drawing is judged on its own, and the first drawing whose count of matching
            // shapes equals subNum makes the result true.
            IEnumerable<Drawing> drawings = GetDrawing(parentType);
            foreach (Drawing drawing1 in drawings)
            {
                var subGraph = drawing1.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                // Drawings with no wps shapes are skipped entirely, so such a drawing can never
                // satisfy even subNum 0.
                if (subGraph.Count() != 0)
                {
                    // The count restarts for each drawing and is never summed across drawings: two
                    // drawings with one matching shape each do not satisfy subNum 2.
                    int cnt = 0;
                    foreach (var subGraph1 in subGraph)
                    {
                        // Only the first non-visual properties element under each shape is read
                        // for the name.
                        DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingProperties nonVisualDrawingProperties1 = subGraph1.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingProperties>().FirstOrDefault();
                        if (nonVisualDrawingProperties1 != null)
                        {
                            // The name test is a substring match, so subType "Rect" also counts a
                            // shape named "Rectangle 3".
                            if (nonVisualDrawingProperties1.Name != null && nonVisualDrawingProperties1.Name.ToString().Contains(subType))
                            {
                                // An empty value1 disables the text filter, so any shape with a
                                // matching name is counted.
                                if (value1 == "" || subGraph1.InnerText.Contains(value1))
                                {
                                    cnt++;
                                }
                            }
                        }
                    }
                    // Example: a drawing holding three shapes whose names contain subType, two of
                    // them containing value1, gives cnt 2 and returns true only if subNum is 2.
                    if (cnt == subNum)
                        return true;
                }
            }
            // Reached when no drawing produced exactly subNum matches, including when GetDrawing
            // yields nothing.
            return false;
        }

        /// <summary>
        /// CheckDrawingText：指定图形中的形状是否包含文本value
        /// </summary>
        /// <param name="parentType"></param>
        /// <param name="subType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool CheckDrawingText(string parentType, string subType, string value = "")
        {
            // subType takes no part in the search: any wps shape inside the drawings from
            // GetDrawing can supply the text.
            IEnumerable<Drawing> drawings = GetDrawing(parentType);
            // An empty value returns false at once rather than matching every shape.
            if (value != "")
            {
                foreach (var drawing1 in drawings)
                {
                    var subGraph = drawing1.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                    if (subGraph.Count() != 0)
                    {
                        foreach (var subGraph1 in subGraph)
                        {
                            // InnerText joins all text under the shape, so value may span several
                            // runs inside its text box.
                            if (subGraph1.InnerText.Contains(value))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// CheckDrawingStyle：图形所在段落的样式是否为styleId
        /// </summary>
        /// <param name="drawingName"></param>
        /// <param name="styleId"></param>
        /// <returns></returns>
        bool CheckDrawingStyle(string drawingName, string styleId)
        {
            // Scans the whole body directly rather than going through GetDrawing, and only inline
            // drawings qualify: a floating drawing has no Inline and is skipped.
            Body bd = doc.MainDocumentPart.Document.Body;
            var drawings = bd.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>();
            Drawing res = null;
            if (drawings.Count() > 0)
            {
                foreach (Drawing cur in drawings)
                {
                    // The first inline drawing whose DocProperties name contains drawingName
                    // decides the result; later drawings with a matching name are never checked.
                    if (cur.Inline != null && cur.Inline.DocProperties != null && cur.Inline.DocProperties.Name.ToString().Contains(drawingName))
                    {
                        res = new Drawing();
                        res = cur;
                        break;
                    }
                }
            }
            if (res != null)
            {
                // The nearest enclosing paragraph is the one whose style is tested.
                var parent = res.Ancestors<Paragraph>().FirstOrDefault();
                if (parent != null)
                {
                    // Only the paragraph's own pStyle value is compared, exactly and
                    // case-sensitively; a paragraph without a pStyle gives false whatever styleId
                    // is.
                    if (parent.ParagraphProperties != null && parent.ParagraphProperties.ParagraphStyleId != null && ((StringType)parent.ParagraphProperties.ParagraphStyleId).Val != null && ((StringType)parent.ParagraphProperties.ParagraphStyleId).Val.ToString() == styleId)
                        return true;
                    else
                        return false;
                }
            }           
            else
            {
                return false;
            }
            return false;
        }


        /// <summary>
        /// CheckMathText(公式内文本)
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        bool CheckMathText(string value1 = "", string value2 = "", string value3 = "", string value4 = "")
        {
            // Searches every OfficeMath element in the body, including ones nested in tables, and
            // checks each one separately.
            Body bd = doc.MainDocumentPart.Document.Body;
            var maths = bd.Descendants<M.OfficeMath>();          
            foreach (M.OfficeMath math in maths)
            {
                // Each non-empty value must occur in the same equation's text, and an empty value
                // imposes no condition; a missing value skips to the next equation.
                if (value1 != "" && math.InnerText.Contains(value1))
                {
                   
                }
                else if (value1 != "" && !math.InnerText.Contains(value1))
                {
                    continue;
                }
                if (value2 != "" && math.InnerText.Contains(value2))
                {

                }
                else if (value2 != "" && !math.InnerText.Contains(value2))
                {
                    continue;
                }
                if (value3 != "" && math.InnerText.Contains(value3))
                {

                }
                else if (value3 != "" && !math.InnerText.Contains(value3))
                {
                    continue;
                }
                if (value4 != "" && math.InnerText.Contains(value4))
                {

                }
                else if (value4 != "" && !math.InnerText.Contains(value4))
                {
                    continue;
                }
                // Example: value1 "x" and value2 "2" are met by an equation whose text is "x2+1";
                // if all four values are empty, the first equation found returns true.
                return true;               
            }
            // Also the result when the body holds no equations at all.
            return false;
        }

        /// <summary>
        /// CheckParaIndent2
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <returns></returns>
        bool CheckParaIndent2(string paraKey, int type, string value1 = "")
        {            
            // type selects the attribute: 0 first-line, 1 left, 2 right, all in hundredths of a
            // character, so "200" means two characters.
            var paras1 = GetParagraphsByKey(paraKey);
            foreach (var para in paras1)
            {
                // The first Indentation under the paragraph is the direct formatting; if it
                // matches, the style is never consulted.
                var indentation = para.Descendants<Indentation>().FirstOrDefault();
                if (indentation != null)
                {
                    if (type == 0)//首行缩进
                    {
                        if (indentation.FirstLineChars != null && indentation.FirstLineChars.ToString() == value1)
                            return true;
                    }
                    else if (type == 1)
                    {
                        if (indentation.LeftChars != null && indentation.LeftChars.ToString() == value1)
                            return true;
                    }
                    else if (type == 2)
                    {
                        if (indentation.RightChars != null && indentation.RightChars.ToString() == value1)
                            return true;
                    }                   
                }
                // When direct formatting is absent or does not match, the style is checked next:
                // the pStyle id if present, otherwise the style named "Normal".
                Style style0 = null;
                var styleId0 = para.Descendants<ParagraphStyleId>().FirstOrDefault();               
                if (styleId0 == null || ((StringType)styleId0).Val == null)
                {
                    style0 = this.GetStyleByName("Normal");
                }
                else
                {
                    style0 = GetStyleById(((StringType)styleId0).Val.ToString());
                }
                if (style0 != null)
                {
                    // Only the Indentation inside the style element that was returned is read, and
                    // the first one found is used.
                    indentation = style0.Descendants<Indentation>().FirstOrDefault();
                    if (indentation != null)
                    {
                        if (type == 0)//首行缩进
                        {
                            // A match in either place returns true; otherwise the loop moves on to
                            // the next candidate paragraph.
                            if (indentation.FirstLineChars != null && indentation.FirstLineChars.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                        else if (type == 1)
                        {
                            if (indentation.LeftChars != null && indentation.LeftChars.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                        else if (type == 2)
                        {
                            if (indentation.RightChars != null && indentation.RightChars.ToString() == value1)
                                return true;
                        }
                    }
                }
            }
            // Also returned for a type other than 0, 1 or 2, or when no paragraph matches the key.
            return false;
        }

        /// <summary>
        /// CheckDocCoreProp(type:0作者，1标题
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        bool CheckDocCoreProp(int type, string value1 = "")
        {                       
            // Without a core properties part there is no author or title to test.
            var docProp = doc.CoreFilePropertiesPart;
            if (docProp == null)
                return false;
            // The values come from the package properties of the package that owns the part.
            var packProp = docProp.OpenXmlPackage.PackageProperties;
            if (packProp == null)
                return false;
            // The test is a substring match, so an empty value1 succeeds for any non-null author
            // or title; any other type gives false.
            if (type == 0)//作者
                return packProp.Creator != null && packProp.Creator.Contains(value1);
            else if (type == 1)
                return packProp.Title != null && packProp.Title.Contains(value1);           
            return false;
        }

        /// <summary>
        /// CheckParaSpacing，type   0,段前行数，1，段后行数，2，行距，3，段前距，4，段后距,value2为行距类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        bool CheckParaSpacing(string paraKey, int type, string value1 = "", string value2 = "")
        {
            // type 0 and 1 compare lines before or after in hundredths of a line, 2 the line
            // spacing, and 3 and 4 the space before or after in twentieths of a point.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {               
                // The first SpacingBetweenLines under the paragraph is taken as its direct
                // spacing.
                var spacing = para.Descendants<DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines>().FirstOrDefault();
                if (spacing != null)
                {
                    if (type == 0)//段前行数
                    {
                        if (spacing.BeforeLines != null && spacing.BeforeLines.ToString() == value1)
                            return true;
                    }
                    else if (type == 1)
                    {
                        if (spacing.AfterLines != null && spacing.AfterLines.ToString() == value1)
                            return true;
                    }
                    else if (type == 2)
                    {
                        // Line is in 240ths of a line when the rule is auto and in twips for exact
                        // or at-least rules, so "360" with value2 "auto" means 1.5 lines.
                        if (spacing.Line != null && spacing.Line.ToString() == value1)
                        {
                            // An empty value2 accepts any line rule; a non-empty one must equal
                            // the LineRule's string form.
                            if (value2 != "")
                            {
                                if (spacing.LineRule != null && spacing.LineRule.ToString() == value2)
                                    return true;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else if (type == 3)
                    {
                        if (spacing.Before != null && spacing.Before.ToString() == value1)
                            return true;
                    }
                    else if (type == 4)
                    {
                        if (spacing.After != null && spacing.After.ToString() == value1)
                            return true;
                    }
                }
                // On no direct match the paragraph's style is tried, using the pStyle id or else
                // the style named "Normal".
                Style style0 = null;
                var styleId0 = para.Descendants<ParagraphStyleId>().FirstOrDefault();
                if (styleId0 == null || ((StringType)styleId0).Val == null)
                {                    
                    style0 = GetStyleByName("Normal");
                }
                else
                {
                    style0 = GetStyleById(((StringType)styleId0).Val.ToString());
                }
                if (style0 != null)
                {
                    // Only the first spacing element inside that style element is read.
                    spacing = style0.Descendants<DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines>().FirstOrDefault();
                    if (spacing != null)
                    {
                        if (type == 0)//段前行数
                        {
                            if (spacing.BeforeLines != null && spacing.BeforeLines.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                        else if (type == 1)
                        {
                            if (spacing.AfterLines != null && spacing.AfterLines.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                        else if (type == 2)
                        {
                            if (spacing.Line != null && spacing.Line.ToString() == value1)
                            {
                                if (value2 != "")
                                {
                                    if (spacing.LineRule != null && spacing.LineRule.ToString() == value2)
                                        return true;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else if (spacing.Line == null && value1 == "240")
                            {
                                // A style that sets spacing but no line value is counted as single
                                // spacing, so value1 "240" is accepted; this holds only when the
                                // style has a spacing element at all.
                                return true;
                            }
                            else
                                continue;
                        }
                        else if (type == 3)
                        {
                            if (spacing.Before != null && spacing.Before.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                        else if (type == 4)
                        {
                            if (spacing.After != null && spacing.After.ToString() == value1)
                                return true;
                            else
                                continue;
                        }
                    }
                }                
            }
            // Also the result for an unknown type or when no paragraph matches the key.
            return false;
        }

        /// <summary>
        /// CheckFontShadow：type=0 ，字体文本是否带有阴影
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="fontKey"></param>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <returns></returns>
        bool CheckFontShadow(string paraKey, string fontKey, int type, string value1 = "")
        {
            // Only type 0 can succeed; for any other type every branch falls through and the
            // result is false.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {
                var runs = para.Descendants<Run>();
                foreach (var run in runs)
                {
                    // The shadow is the Word 2010 w14 shadow effect, looked for inside runs whose
                    // text contains fontKey.
                    if (run.InnerText.Contains(fontKey) && run.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().FirstOrDefault()!=null)
                    {
                        if (type == 0)
                        {
                            return true;
                        }
                    }                    
                }
                //段落标记
                if (para.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().FirstOrDefault() != null)
                {
                    // This search covers the whole paragraph, so a w14 shadow on the paragraph
                    // mark, or on any run whether or not it contains fontKey, also returns true.
                    if (type == 0)
                    {
                        return true;
                    }
                }
                // The last fallback is the paragraph's style, or the style named "Normal" when no
                // pStyle id is set.
                Style style0 = null;                
                StringType styleId = para.Descendants<ParagraphStyleId>().FirstOrDefault();
                if (styleId == null || styleId.Val == null)
                {
                    style0 = GetStyleByName("Normal");
                }
                else
                {
                    style0 = GetStyleById(styleId.Val.ToString());
                }
                // Any w14 shadow anywhere in that style element is enough.
                if (style0 != null && style0.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().FirstOrDefault() != null)
                {
                    if (type == 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CheckParaFont
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="fontKey"></param>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <returns></returns>
        bool CheckParaFont(string paraKey, string fontKey, int type, string value1 = "")
        {
            // Only type 0, the font size check, is handled; other types always end in false.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {
                var runs = para.Descendants<Run>();
                foreach (var run in runs)
                {
                    if (run.InnerText.Contains(fontKey))
                    {
                        if (type == 0)
                        {
                            // FontSize values are half-points, so value1 "24" means 12 pt, and
                            // only the first FontSize under the run is compared.
                            FontSize fs = run.Descendants<FontSize>().FirstOrDefault();
                            if (fs != null && fs.Val != null)
                            {
                                if (fs.Val.ToString() == value1)
                                    return true;
                            }
                        }
                    }
                }
                //段落标记
                if (type == 0)
                {
                    // Takes the first FontSize anywhere in the paragraph, which may belong to any
                    // run or to the paragraph mark, not only to runs containing fontKey.
                    FontSize fs = para.Descendants<FontSize>().FirstOrDefault();
                    if (fs != null && fs.Val != null)
                    {
                        if (fs.Val.ToString() == value1)
                            return true;
                    }
                }
                Style style0 = null;
                ParagraphStyleId styleId = para.Descendants<ParagraphStyleId>().FirstOrDefault();
                if (styleId == null || styleId.Val == null)
                {
                    style0 = this.GetStyleByName("Normal");
                }
                else
                {
                    style0 = GetStyleById(styleId.Val.ToString());
                }
                if (style0 != null)
                {
                    if (type == 0)
                    {
                        // Finally compares the first FontSize inside the paragraph's style, or the
                        // "Normal" style when none is set.
                        FontSize fs = style0.Descendants<FontSize>().FirstOrDefault();
                        if (fs != null && fs.Val != null)
                        {
                            if (fs.Val.ToString() == value1)
                                return true;
                        }
                    }                                       
                }
            }
            return false;
        }


        /// <summary>
        /// CheckDelText:是否存在段落下带有删除效果的文本
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <returns></returns>
        bool CheckDelText(string paraKey, int type, string value1 = "")
        {
            // For type 0 the result is true only when every paragraph matching the key is free of
            // deleted-run markup.
            var paras = GetParagraphsByKey(paraKey);
            // No matching paragraph gives false rather than a vacuous true.
            if (paras.Count() == 0)
                return false;
            foreach (var para in paras)
            {
                // DeletedRun elements are tracked deletions still stored in the paragraph.
                var dels = para.Descendants<DeletedRun>();
                if (type == 0)
                {
                    // One paragraph with a deletion decides the result for all of them.
                    if (dels.Count() > 0)
                        return false;
                }
            }
            // Any type other than 0 always gives false.
            if (type == 0)
                return true;
            return false;
        }

        /// <summary>
        /// CheckTab：检查指定段落的制表位设置
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        /// <returns></returns>
        bool CheckTab(string paraKey, string value1 = "", string value2 = "", string value3 = "")
        {
            // Every non-empty filter must hold for the same tab stop; an empty filter is skipped,
            // so with all three empty the first tab stop found returns true.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {
                var tabs = para.Descendants<TabStop>();
                foreach (var tb in tabs)
                {
                    if (value1 != "")//制表位位置
                    {
                        // Position is in twips, so "2835" is about 5 cm; the comparison is on its
                        // string form.
                        if (tb.Position == null || tb.Position.ToString() != value1)
                            continue;
                    }
                    if (value2 != "")//制表位对其方式
                    {
                        // value2 is compared with the string form of the stop's alignment value.
                        if (tb.Val == null || tb.Val.ToString() != value2)
                            continue;
                    }
                    if (value3 != "")//前导符
                    {                                          
                        // The literal value "无" matches a stop with no leader attribute; any other
                        // value must equal the leader's string form.
                        if ((tb.Leader == null && value3 == "无") || (tb.Leader != null && tb.Leader.ToString() == value3))
                        { }
                        else
                        {
                            continue;
                        }
                    }
                    // Reached only when the current stop passed every active filter.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CheckFitText检查
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="fontKey"></param>
        /// <param name="value1"></param>
        /// <returns></returns>
        bool CheckFitText(string paraKey, string fontKey, string value1 = "")
        {
            // Looks for a run whose text contains fontKey and whose fit-text width equals value1.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {
                var runs = para.Descendants<Run>();
                foreach (var run in runs)
                {
                    if (run.InnerText.Contains(fontKey))
                    {
                        FitText fittext = run.Descendants<FitText>().FirstOrDefault();
                        // FitText's value is the target width in twips; an empty value1 never
                        // matches.
                        if (fittext != null && value1 != "" && fittext.Val != null && fittext.Val.ToString() == value1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// CheckDiffProperty检查不同的格式属性,compare:0是否相同；1 是否不同,需要用到分号相间隔带的特殊情况
        /// </summary>
        /// <param name="propType"></param>
        /// <param name="compare"></param>
        /// <param name="paraKey1"></param>
        /// <param name="paraKey2"></param>
        /// <returns></returns>
        bool CheckDiffProperty(int propType, int compare, string paraKey1, string paraKey2)
        {
            // GetParaProperty returns each paragraph's property as a string that may list several
            // values separated by semicolons.
            string str1 = GetParaProperty(paraKey1, propType);
            string str2 = GetParaProperty(paraKey2, propType);
            // When either string is empty the two are compared as whole strings: two empty strings
            // count as the same.
            if (str1 == "" || str2 == "")
            {
                if (compare == 0)
                    return str1 == str2;
                else if (compare == 1)
                    return str1 != str2;
            }
            // Otherwise each side is split on semicolons and the parts are compared pairwise.
            string[] arys1 = str1.Split(';');
            string[] arys2 = str2.Split(';');
            foreach (string r1 in arys1)
            {
                foreach (string r2 in arys2)
                {
                    // Example: "A;B" against "B" share "B", so compare 0 returns true and compare
                    // 1 returns false.
                    if (r1 == r2)//有一个相同的属性，则认为域相同
                    {
                        if (compare == 0)
                            return true;
                        else if (compare == 1)
                            return false;
                    }
                }
            }
            // No shared part means the properties differ; a compare value other than 0 or 1 gives
            // false.
            if (compare == 0)
                return false;
            else if (compare == 1)
                return true;
            return false;
        }

        /// <summary>
        /// CheckLetterSpacing
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        bool CheckLetterSpacing(string paraKey, string size)
        {
            // Spacing here is character spacing in twentieths of a point, not line spacing.
            var paras = GetParagraphsByKey(paraKey);
            foreach (var para in paras)
            {
                var sp = para.ParagraphProperties;
                if (sp != null)
                {
                    // It is looked up only under the paragraph properties, so only the paragraph
                    // mark's run properties count and spacing set on individual runs is not seen.
                    var cur = sp.Descendants<Spacing>().FirstOrDefault();
                    if (cur != null && cur.Val != null && cur.Val.ToString() == size)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CheckTextReplace:文本是否被替换
        /// </summary>
        /// <param name="paraKey1"></param>
        /// <param name="paraKey2"></param>
        /// <returns></returns>
        bool CheckTextReplace(string paraKey1, string paraKey2)
        {
            // The replacement counts as done only if no paragraph still contains paraKey1 and at
            // least one contains paraKey2.
            bool flag = false;
            Body bd = doc.MainDocumentPart.Document.Body;
            var paras1 = bd.Descendants<Paragraph>();
            foreach (Paragraph p1 in paras1)
            {
                // A single remaining occurrence of the old text ends the search with false,
                // whatever has been found so far.
                if (p1.InnerText.Contains(paraKey1))
                    return false;
                if (p1.InnerText.Contains(paraKey2) && !p1.InnerText.Contains(paraKey1))
                    flag = true;
            }
            // Example: paragraphs "new text" and "other" with paraKey1 "old" and paraKey2 "new"
            // give true; no paragraph containing "new" gives false.
            return flag;
        }

        /// <summary>
        /// CheckParaBorder v1:0颜色，1线宽，2样式
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool CheckParaBorder(string paraKey, int type, string borderStyle = "", string borderColor = "", string borderSize = "")
        {
            // Only the single paragraph returned by GetParagraphByKey is examined, and only its
            // left border.
            var para = GetParagraphByKey(paraKey);
            var paraProp = para.ParagraphProperties;
            if (paraProp == null)
                return false;
            var paraBorders = paraProp.ParagraphBorders;
            // A paragraph with no borders, or with borders but no left border, gives false for
            // every type.
            if (paraBorders == null || paraBorders.LeftBorder == null)
                return false;
            if (type == 0)
            {
                // Color is compared as stored, usually a six-digit hex string such as "FF0000" or
                // "auto".
                if (paraBorders.LeftBorder.Color != null && paraBorders.LeftBorder.Color.ToString() == borderColor)
                    return true;
            }
            else if (type == 1)
            {
                // Size is in eighths of a point, so "12" means 1.5 pt.
                if (paraBorders.LeftBorder.Size != null && paraBorders.LeftBorder.Size.ToString() == borderSize)
                    return true;
            }
            else if (type == 2)
            {
                // type 2 compares borderStyle with the string form of the border's shadow
                // attribute.
                if (paraBorders.LeftBorder.Shadow.ToString() == borderStyle)
                    return true;
            }
            // Also returned for any type other than 0, 1 or 2.
            return false;
        }


        /// <summary>
        /// CheckCountText检查包含文本的段落数目
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        bool CheckCountText(string paraKey, int num)
        {           
            // Counts every paragraph in the body whose text contains paraKey, including paragraphs
            // in tables; an empty key counts all paragraphs.
            IEnumerable<Paragraph> paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
            int cnt = 0;
            foreach (Paragraph p in paras)
            {
                if (p.InnerText.Contains(paraKey))
                    cnt++;
            }
            // The count must equal num exactly; more matches than expected also give false.
            if (cnt == num)
                return true;
            return false;
        }

        /// <summary>
        /// CheckShadeEx:0:fill,1:val,2:color  检查指定段落的底纹
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool CheckShadeEx(string paraKey, string value, int type)
        {
            // type selects the shading attribute: 0 the fill color, 1 the pattern value, 2 the
            // pattern color.
            var para = GetParagraphsByKey(paraKey);
            foreach (var pa in para)
            {
                var paraPr = pa.ParagraphProperties;
                if (paraPr != null)
                {
                    // The first Shading under the paragraph properties is used, which can also
                    // come from the paragraph mark's run properties.
                    Shading shading = paraPr.Descendants<Shading>().FirstOrDefault();
                    // Paragraphs without shading are skipped, so the answer is false unless some
                    // matching paragraph has matching shading.
                    if (shading == null)
                        continue;
                    if (type == 0)
                    {
                        if (shading.Fill != null && shading.Fill.ToString() == value)
                            return true;
                    }
                    else if (type == 1)
                    {
                        if (shading.Val != null && shading.Val.ToString() == value)
                            return true;
                    }
                    else if (type == 2)
                    {
                        if (shading.Color != null && shading.Color.ToString() == value)
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// CheckFontShadow2，type=0检查段落是否未编辑阴影效果，type=1检查段落是否编辑了阴影效果
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool CheckFontShadow2(string paraKey, int type)
        {
            // Only paragraphs that have a paragraph properties element are considered; paragraphs
            // without one are skipped for both types.
            var para = GetParagraphsByKey(paraKey);
            foreach (var pa in para)
            {
                var paraPr = pa.ParagraphProperties;
                if (paraPr != null)
                {
                    // The first w14 shadow anywhere under the paragraph properties is taken as the
                    // paragraph's shadow.
                    DocumentFormat.OpenXml.Office2010.Word.Shadow sd = paraPr.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().FirstOrDefault();
                    // For type 0 a single matching paragraph without a shadow is enough; for type
                    // 1 a single one with a shadow is enough.
                    if (sd == null && type == 0)
                    {
                        return true;
                    }
                    if (sd != null && type == 1)
                    {
                        return true;
                    }
                }
            }
            // Also the result for a type other than 0 or 1.
            return false;
        }



        /// <summary>
        /// CheckHangingIndent
        /// </summary>
        /// <param name="paraKey"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool CheckHangingIndent(string paraKey, string value)
        {
            // Only direct paragraph formatting is checked; the paragraph's style is not consulted.
            var para = GetParagraphsByKey(paraKey);
            foreach (var pa in para)
            {
                var paraPr = pa.ParagraphProperties;
                if (paraPr != null)
                {
                    var indentation = paraPr.Indentation;
                    // HangingChars is in hundredths of a character, so value "200" means a
                    // two-character hanging indent.
                    if (indentation != null && indentation.HangingChars != null && indentation.HangingChars.ToString() == value)
                        return true;
                }
            }
            return false;
        }
    }
}
