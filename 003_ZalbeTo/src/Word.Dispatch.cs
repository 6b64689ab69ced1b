/*
 * Turns one JSON rule object into a single document check. DispatchCalc first reads the rule's
 * key, score and wrongInfo, and stores score and wrongInfo in the class fields curScore and
 * curWrong. It then walks a chain of string comparisons on key. The matching branch reads its own
 * parameters from the same object, converting them to numbers where needed. It calls one Check
 * method, hands that method's return value to DealResult, and returns. A key that matches no
 * branch falls off the end without a DealResult call, but curScore and curWrong have already been
 * overwritten by then.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Path = System.IO.Path;
using table = DocumentFormat.OpenXml.Wordprocessing.Table;

namespace ZalbeTo
{
    partial class Word
    {

        //常用的逻辑判断和操作系列
        private void DispatchCalc(JObject r)
        {
            // The three shared fields are checked for presence only: the JObject indexer returns
            // null for an absent property, and the rule is then dropped before curScore, curWrong
            // or DealResult are touched. A score that is present but not a number is caught by the
            // next steps instead.
            if (r["key"] == null || r["score"] == null || r["wrongInfo"] == null)
            {
                return;
            }
            // Each branch below compares key with string ==, which is ordinal and case-sensitive,
            // so "PageSetup" or "pagesetup" matches nothing and the rule ends with no result.
            String key = r["key"].ToString();
            curScore = 0.0f;
            // Single.TryParse follows the current culture and stores 0 in curScore on failure,
            // after which the rule ends with no result. Example: score "2.5" gives curScore 2.5
            // and dispatch goes on, while score "abc" stops here with curScore left at 0.
            if (!Single.TryParse(r["score"].ToString(), out curScore))
            { return; }
            // wrongInfo is kept as text without any check, so an empty string is stored as empty.
            // No branch below reads it again; it is set before the key is looked at.
            curWrong = r["wrongInfo"].ToString();
            // pageSetup is the one branch that tests its numbers with TryParse: a missing or
            // unparsable type or value ends the rule quietly with no DealResult call. Example:
            // type "1" and value "2.54" with no sectionOrder lead to CheckPageSetup(1, 2.54, 1).
            if (key == "pageSetup")
            {
                if (r["type"] == null || r["value"] == null)
                {
                    return;
                }
                Int32 type = 0;
                if (!Int32.TryParse(r["type"].ToString(), out type))
                { return; }
                Double value = 0;
                if (!Double.TryParse(r["value"].ToString(), out value))
                { return; }
                // sectionOrder defaults to 1 here, while every other optional sectionOrder in this
                // method defaults to 0. It is parsed with Int32.Parse, so unlike type and value, a
                // malformed sectionOrder throws instead of ending the rule quietly.
                Int32 sectionOrder = 1;
                if (r["sectionOrder"] != null)
                {
                    sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                }
                DealResult(CheckPageSetup(type, value, sectionOrder));
                return;
            }

            // name has no presence check, so it is required. value1 falls back to an empty string
            // when absent.
            if (key == "backImage")
            {

                String name = r["name"].ToString();
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckBackImage(name, value1));
                return;
            }

            // From here on, most fields are read as r[...].ToString() with Int32.Parse and no
            // presence check, which makes them required. An absent field yields a null token, and
            // ToString throws NullReferenceException; non-numeric text throws FormatException.
            // Either exception leaves DispatchCalc before DealResult runs. Here text is the only
            // optional field.
            if (key == "font")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = r["value"].ToString();
                String text = "";
                if (r["text"] != null)
                {
                    text = r["text"].ToString();
                }
                DealResult(CheckFont(paraOrder, type, value, text));
                return;
            }

            // sectionOrder defaults to 0 here, unlike pageSetup's 1. Example: paraOrder "3", type
            // "2" and value "center" without sectionOrder give CheckParagraph(3, 2, "center", 0).
            if (key == "paragraph")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = r["value"].ToString();
                Int32 sectionOrder = (r["sectionOrder"] == null) ? 0 : Int32.Parse(r["sectionOrder"].ToString());
                DealResult(CheckParagraph(paraOrder, type, value, sectionOrder));
                return;
            }

            // Both fields are required, and fieldOrder must be an integer string.
            if (key == "mailMerge")
            {
                Int32 fieldOrder = Int32.Parse(r["fieldOrder"].ToString());
                String fieldName = r["fieldName"].ToString();
                DealResult(CheckMailMerge(fieldOrder, fieldName));
                return;
            }

            // Two overloads of CheckTextContent are served from one key. All fields are read
            // first, and pageOrder then picks the overload.
            if (key == "textContent")
            {
                Int32 pageOrder = 0;
                if (r["pageOrder"] != null)
                {
                    pageOrder = Int32.Parse(r["pageOrder"].ToString());
                }
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String text = r["text"].ToString();
                Int32 sectionOrder = 0;
                if (r["sectionOrder"] != null)
                {
                    sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                }
                // sectionOrder and type are parsed before pageOrder is tested. A malformed value
                // therefore throws even on the path that does not use it.
                Int32 type = 0;
                if (r["type"] != null)
                {
                    type = Int32.Parse(r["type"].ToString());
                }
                // A nonzero pageOrder selects the three-argument overload (int, int, string) and
                // ignores sectionOrder and type; zero or absent selects the four-argument one.
                // Example: pageOrder 2, paraOrder 5 and text "abc" call CheckTextContent(2, 5,
                // "abc"). Without pageOrder, the same rule calls CheckTextContent(5, "abc", 0, 0).
                // An explicit pageOrder of 0 acts like an absent one.
                if (pageOrder != 0)
                {
                    DealResult(CheckTextContent(pageOrder, paraOrder, text));
                }
                else
                {
                    DealResult(CheckTextContent(paraOrder, text, sectionOrder, type));
                }
                return;
            }

            // paraOrder and style are required; sectionOrder defaults to 0. All four values reach
            // CheckParaStyle in the order they are read here.
            if (key == "paraStyle")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String style = r["style"].ToString();
                Int32 sectionOrder = 0;
                if (r["sectionOrder"] != null)
                {
                    sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                }
                String paraKey = "";
                // 可选参数 paraKey
                if (r["paraKey"] != null) paraKey = r["paraKey"].ToString();
                DealResult(CheckParaStyle(paraOrder, style, sectionOrder, paraKey));
                return;
            }

            // value stays text; any reading of it as a number is left to CheckLineSpace.
            if (key == "lineSpace")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckLineSpace(paraOrder, value));
                return;
            }

            // indent is parsed with Double.Parse under the current culture, so its decimal
            // separator must match that culture. Example: "2.5" becomes 2.5 where the separator is
            // a dot.
            if (key == "paraIndent")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                Double indent = Double.Parse(r["indent"].ToString());
                DealResult(CheckParaIndent(paraOrder, indent));
                return;
            }

            // One required integer, with no paragraph or section position, is handed to
            // CheckDropCap unchanged.
            if (key == "dropCap")
            {
                Int32 value = Int32.Parse(r["value"].ToString());
                DealResult(CheckDropCap(value));
                return;
            }

            // Only type is read, and it must be an integer.
            if (key == "headerFooter")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                DealResult(CheckHeaderFooter(type));
                return;
            }

            // Both fields are required here; sectionOrder has no default, unlike in paragraph or
            // textContent.
            if (key == "orientation")
            {
                Int32 sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckOrientation(sectionOrder, value));
                return;
            }

            // text is required, and headerOrder defaults to 0 when absent.
            if (key == "headerText")
            {
                String text = r["text"].ToString();
                Int32 headerOrder = (r["headerOrder"] == null) ? 0 : Int32.Parse(r["headerOrder"].ToString());
                DealResult(CheckHeaderText(text, headerOrder));
                return;
            }

            // type is required; value is optional and becomes an empty string.
            if (key == "gutter")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = "";
                if (r["value"] != null)
                {
                    value = r["value"].ToString();
                }
                DealResult(CheckGutter(type, value));
                return;
            }

            // The cell is addressed by three required integers, tableOrder, rowOrder and colOrder,
            // passed in that order together with the expected text.
            if (key == "cellText")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                String text = r["text"].ToString();
                DealResult(CheckCellText(tableOrder, rowOrder, colOrder, text));
                return;
            }

            // Same cell addressing as cellText, with value passed as text as the fourth argument.
            if (key == "cellAlign")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckCellAlign(tableOrder, rowOrder, colOrder, value));
                return;
            }

            // picNum defaults to 1 rather than 0, and picName to an empty string. Example: a rule
            // carrying neither calls CheckInsertPic(1, "").
            if (key == "insertPic")
            {
                Int32 picNum = 1;
                if (r["picNum"] != null)
                {
                    picNum = Int32.Parse(r["picNum"].ToString());
                }
                String picName = (r["picName"] == null) ? "" : r["picName"].ToString();
                DealResult(CheckInsertPic(picNum, picName));
                return;
            }

            // boxOrder and text are both required.
            if (key == "textBox")
            {
                Int32 boxOrder = Int32.Parse(r["boxOrder"].ToString());
                String text = r["text"].ToString();
                DealResult(CheckTextBox(boxOrder, text));
                return;
            }

            // Only excelName is read, and it is passed as text.
            if (key == "quoteExcel")
            {
                String excelName = r["excelName"].ToString();
                DealResult(CheckQuoteExcel(excelName));
                return;
            }

            // textStr is required; pointCount defaults to 0 when absent.
            if (key == "smartArt")
            {
                String textStr = r["textStr"].ToString();
                Int32 pointCount = (r["pointCount"] == null) ? 0 : Int32.Parse(r["pointCount"].ToString());
                DealResult(CheckSmartArt(textStr, pointCount));
                return;
            }

            // type is required. value and value1 both fall back to empty strings: value through an
            // if block, value1 through the conditional operator, with the same effect.
            if (key == "waterMark")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = "";
                if (r["value"] != null)
                {
                    value = r["value"].ToString();
                }
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckWaterMark(type, value, value1));
                return;
            }

            // paraOrder, text and type are required; only value is optional.
            if (key == "paraText")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String text = r["text"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = "";
                if (r["value"] != null)
                {
                    value = r["value"].ToString();
                }
                DealResult(CheckParaText(paraOrder, text, type, value));
                return;
            }

            // tableOrder, rows and cols are required, and rowOrder defaults to 1. Example:
            // tableOrder 1, rows 3 and cols 4 with no rowOrder call CheckTable(1, 3, 4, 1).
            if (key == "table")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rows = Int32.Parse(r["rows"].ToString());
                Int32 cols = Int32.Parse(r["cols"].ToString());
                Int32 rowOrder = (r["rowOrder"] == null) ? 1 : Int32.Parse(r["rowOrder"].ToString());
                DealResult(CheckTable(tableOrder, rows, cols, rowOrder));
                return;
            }

            // Only tableOrder is required. A rule naming just a table reaches
            // CheckTableStyle(tableOrder, 0, 0, ""), since rowOrder and colOrder default to 0 and
            // style to an empty string.
            if (key == "tableStyle")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = 0;
                Int32 colOrder = 0;
                if (r["rowOrder"] != null)
                {
                    rowOrder = Int32.Parse(r["rowOrder"].ToString());
                }
                if (r["colOrder"] != null)
                {
                    colOrder = Int32.Parse((r["colOrder"].ToString()));
                }
                String style = "";
                if (r["style"] != null)
                {
                    style = r["style"].ToString();
                }
                DealResult(CheckTableStyle(tableOrder, rowOrder, colOrder, style));
                return;
            }

            // chartOrder must be an integer; value is passed as text. Both are required.
            if (key == "chartType")
            {
                Int32 chartOrder = Int32.Parse(r["chartOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckChartType(chartOrder, value));
                return;
            }

            // chartOrder and sheetOrder are integers, while range and value stay text; all four
            // are required.
            if (key == "chartData")
            {
                Int32 chartOrder = Int32.Parse(r["chartOrder"].ToString());
                Int32 sheetOrder = Int32.Parse(r["sheetOrder"].ToString());
                String range = r["range"].ToString();
                String value = r["value"].ToString();
                DealResult(CheckChartData(chartOrder, sheetOrder, range, value));
                return;
            }

            // sectionOrder and text are required; type defaults to 0.
            if (key == "sectionText")
            {
                Int32 sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                String text = r["text"].ToString();
                Int32 type = 0;
                if (r["type"] != null)
                {
                    type = Int32.Parse(r["type"].ToString());
                }
                DealResult(CheckSectionText(sectionOrder, text, type));
                return;
            }

            // linkOrder, text and addr are all required.
            if (key == "hyperLink")
            {
                Int32 linkOrder = Int32.Parse(r["linkOrder"].ToString());
                String text = r["text"].ToString();
                String addr = r["addr"].ToString();
                DealResult(CheckHyperLink(linkOrder, text, addr));
                return;
            }

            // noteOrder must be an integer, and text is required.
            if (key == "footnote")
            {
                Int32 noteOrder = Int32.Parse(r["noteOrder"].ToString());
                String text = r["text"].ToString();
                DealResult(CheckFootnote(noteOrder, text));
                return;
            }

            // sectionOrder and value are required; type defaults to 0.
            if (key == "textColumn")
            {
                Int32 sectionOrder = Int32.Parse(r["sectionOrder"].ToString());
                String value = r["value"].ToString();
                Int32 type = (r["type"] == null) ? 0 : Int32.Parse(r["type"].ToString());
                DealResult(CheckTextColumn(sectionOrder, value, type));
                return;
            }

            // shapeOrder must be an integer, and value is required text.
            if (key == "shapeColumn")
            {
                Int32 shapeOrder = Int32.Parse(r["shapeOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckShapeColumn(shapeOrder, value));
                return;
            }

            // tableOrder must be an integer, and value is required text.
            if (key == "tableColumn")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckTableColumn(tableOrder, value));
                return;
            }

            // The file field's text is passed to CheckFileExists as it stands; no path is built or
            // combined here.
            if (key == "file")
            {
                String file = r["file"].ToString();
                DealResult(CheckFileExists(file));
                return;
            }

            // text is optional; an absent text reaches CheckCover as an empty string.
            if (key == "cover")
            {
                String text = "";
                if (r["text"] != null)
                {
                    text = r["text"].ToString();
                }
                DealResult(CheckCover(text));
                return;
            }

            // Six required fields: the three cell coordinates, then paraOrder and type as
            // integers, and value as text. They are passed in the order read.
            if (key == "cellFont")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = r["value"].ToString();
                DealResult(CheckCellFont(tableOrder, rowOrder, colOrder, paraOrder, type, value));
                return;
            }

            // paraOrder and type must be integers, and value is required text.
            if (key == "line")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = r["value"].ToString();
                if (r["content"] != null)
                { String content = r["content"].ToString(); }
                DealResult(CheckLine(paraOrder, type, value, ""));
                return;
            }

            // Both fields are optional: name becomes an empty string and headerOrder becomes 0.
            if (key == "headerImg")
            {
                String name = r["name"] == null ? "" : r["name"].ToString();
                Int32 headerOrder = (r["headerOrder"] == null) ? 0 : Int32.Parse(r["headerOrder"].ToString());
                DealResult(CheckHeaderImage(name, headerOrder));
                return;
            }

            // headerOrder and type are required integers. value, color and size each default to an
            // empty string, so CheckHeaderBorder gets five arguments whichever of them the rule
            // supplies.
            if (key == "headerBorder")
            {
                Int32 headerOrder = Int32.Parse(r["headerOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value = "";
                if (r["value"] != null)
                {
                    value = r["value"].ToString();
                }
                String color = "";
                if (r["color"] != null)
                {
                    color = r["color"].ToString();
                }
                String size = "";
                if (r["size"] != null)
                {
                    size = r["size"].ToString();
                }
                DealResult(CheckHeaderBorder(headerOrder, type, value, color, size));
                return;
            }

            // Mirrors headerText: text is required and footerOrder defaults to 0.
            if (key == "footerText")
            {
                String text = r["text"].ToString();
                Int32 footerOrder = (r["footerOrder"] == null) ? 0 : Int32.Parse(r["footerOrder"].ToString());
                DealResult(CheckFooterText(text, footerOrder));
                return;
            }

            // tableOrder and value are required; an absent value1 reaches CheckTableWidth as an
            // empty width string.
            if (key == "tableWidth")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                String value = r["value"].ToString();
                // value is the width type ("pct", "dxa", "auto") and value1 the width number (w:w).
                String widthStr = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckTableWidth(tableOrder, value, widthStr));
                return;
            }

            // Two cells of one table are compared. The first is given by rowOrder1/colOrder1 and
            // the second by rowOrder2/colOrder2, and all five integers are required.
            if (key == "cellWidthCompare")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder1 = Int32.Parse(r["rowOrder1"].ToString());
                Int32 colOrder1 = Int32.Parse(r["colOrder1"].ToString());
                Int32 rowOrder2 = Int32.Parse(r["rowOrder2"].ToString());
                Int32 colOrder2 = Int32.Parse(r["colOrder2"].ToString());
                DealResult(CheckCellWidthCompare(tableOrder, rowOrder1, colOrder1, rowOrder2, colOrder2));
                return;
            }

            // name, valueType and value are required text; type defaults to 0.
            if (key == "docProp")
            {
                String name = r["name"].ToString();
                String valueType = r["valueType"].ToString();
                String value = r["value"].ToString();
                Int32 type = 0;
                if (r["type"] != null)
                {
                    type = Int32.Parse(r["type"].ToString());
                }
                DealResult(CheckDocProperty(name, valueType, value, type));
                return;
            }

            // Only align is read, and it is required.
            if (key == "footerNumAlign")
            {
                String align = r["align"].ToString();
                DealResult(CheckFooterNumAlign(align));
                return;
            }

            // Both fields are optional and default to empty strings, so a bare rule calls
            // CheckPageNumbers("", "").
            if (key == "pageNumbers")
            {
                String pageNumbersType = "";
                String align = "";
                if (r["pageNumbersType"] != null)
                {
                    pageNumbersType = r["pageNumbersType"].ToString();
                }
                if (r["align"] != null)
                {
                    align = r["align"].ToString();
                }
                DealResult(CheckPageNumbers(pageNumbersType, align));
                return;
            }

            // start and format are passed as text and default to empty strings; sectionOrder
            // defaults to 0.
            if (key == "footerNumType")
            {
                String start = "";
                String format = "";
                if (r["start"] != null)
                {
                    start = r["start"].ToString();
                }
                if (r["format"] != null)
                {
                    format = r["format"].ToString();
                }
                Int32 sectionOrder = (r["sectionOrder"] == null) ? 0 : Int32.Parse(r["sectionOrder"].ToString());
                DealResult(CheckFooterNumType(start, format, sectionOrder));
                return;
            }

            // cols and order are both optional and stay text, even though their names suggest
            // numbers.
            if (key == "index")
            {
                String cols = "";
                if (r["cols"] != null)
                {
                    cols = r["cols"].ToString();
                }
                String order = "";
                if (r["order"] != null)
                {
                    order = r["order"].ToString();
                }
                DealResult(CheckIndex(cols, order));
                return;
            }

            // num is a required integer.
            if (key == "brPage")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckBrPage(num));
                return;
            }

            // num is a required integer.
            if (key == "bibliography")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckBibliography(num));
                return;
            }

            if (key == "styleChange")
            {
                String style = r["style"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                String value5 = (r["value5"] == null) ? "" : r["value5"].ToString();
                DealResult(CheckStyleChange(style, type, value1, value2, value3, value4, value5));
                return;
            }

            // num is a required integer.
            if (key == "seq")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckSeq(num));
                return;
            }

            // num is a required integer.
            if (key == "ref")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckRef(num));
                return;
            }

            // Same shape as styleChange, but keyed by paraKey instead of a style name; paraKey and
            // type are required.
            if (key == "paraStyle2")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                String value5 = (r["value5"] == null) ? "" : r["value5"].ToString();
                DealResult(CheckParaStyle2(paraKey, type, value1, value2, value3, value4, value5));
                return;
            }

            // Both fields are optional. linePitch is passed as text, not parsed.
            if (key == "docGrid")
            {
                String type = (r["type"] == null) ? "" : r["type"].ToString();
                String linePitch = (r["linePitch"] == null) ? "" : r["linePitch"].ToString();
                DealResult(CheckDocGrid(type, linePitch));
                return;
            }

            // paraKey is required; numFormat, startValue, levelText and fontSize default to empty
            // strings and all stay text.
            if (key == "numbering")
            {
                String paraKey = r["paraKey"].ToString();
                String numFormat = (r["numFormat"] == null) ? "" : r["numFormat"].ToString();
                String startValue = (r["startValue"] == null) ? "" : r["startValue"].ToString();
                String levelText = (r["levelText"] == null) ? "" : r["levelText"].ToString();
                String fontSize = (r["fontSize"] == null) ? "" : r["fontSize"].ToString();
                DealResult(CheckNumbering(paraKey, numFormat, startValue, levelText, fontSize));
                return;
            }

            // Both fields are required, and level is passed as text rather than parsed as an
            // integer.
            if (key == "outlineLevel")
            {
                String paraKey = r["paraKey"].ToString();
                String level = r["level"].ToString();
                DealResult(CheckOutlineLevel(paraKey, level));
                return;
            }

            // boxOrder and type are required integers; value1 is optional.
            if (key == "boxAlign")
            {
                Int32 boxOrder = Int32.Parse(r["boxOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckBoxAlign(boxOrder, type, value1));
                return;
            }

            // boxOrder, paraKey and type are required; value1 is optional.
            if (key == "boxPara")
            {
                Int32 boxOrder = Int32.Parse(r["boxOrder"].ToString());
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckBoxPara(boxOrder, paraKey, type, value1));
                return;
            }

            // type is required, sectionOrder defaults to 0, and value1 defaults to an empty
            // string.
            if (key == "section")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                Int32 sectionOrder = (r["sectionOrder"] == null) ? 0 : Int32.Parse(r["sectionOrder"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckSection(type, sectionOrder, value1));
                return;
            }

            // text is required; paraKey is optional.
            if (key == "endnoteText")
            {
                String text = r["text"].ToString();
                String paraKey = (r["paraKey"] == null) ? "" : r["paraKey"].ToString();
                DealResult(CheckEndnoteText(text, paraKey));
                return;
            }

            // type is required; value1 is optional.
            if (key == "endnoteSetting")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckEndnoteSetting(type, value1));
                return;
            }

            // num is optional here and defaults to 0, unlike the other num-based keys, where it is
            // required.
            if (key == "hasToc")
            {
                Int32 num = (r["num"] == null) ? 0 : Int32.Parse(r["num"].ToString());
                DealResult(CheckHasToc(num));
                return;
            }

            // text and type are required; value1 is optional.
            if (key == "indexText")
            {
                String text = r["text"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckIndexText(text, type, value1));
                return;
            }

            // side and type are required integers; value1 and value2 are optional.
            if (key == "pageBorder")
            {
                Int32 side = Int32.Parse(r["side"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckPageBorder(side, type, value1, value2));
                return;
            }

            // paraKey and type are required; value1 is optional.
            if (key == "eastAsianLayout")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckEastAsianLayout(paraKey, type, value1));
                return;
            }

            // tableOrder and type are required; up to three optional values follow.
            if (key == "tblProperty")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckTblProperty(tableOrder, type, value1, value2, value3));
                return;
            }

            // num is a required integer.
            if (key == "brColumn")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckBrColumn(num));
                return;
            }

            // The cell address and type are required; value1 to value3 default to empty strings.
            if (key == "cellProperty")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckCellProperty(tableOrder, rowOrder, colOrder, type, value1, value2, value3));
                return;
            }

            // tableOrder, rowOrder and type are required; value1 and value2 are optional.
            if (key == "rowProperty")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckRowProperty(tableOrder, rowOrder, type, value1, value2));
                return;
            }

            // The rule lists side before type, and CheckCellBorder takes side before type.
            // cellBorderEx below passes type before side, so swapping the two keys would swap the
            // meaning of these integers.
            if (key == "cellBorder")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 side = Int32.Parse(r["side"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckCellBorder(tableOrder, rowOrder, colOrder, side, type, value1));
                return;
            }

            // value is required and is passed as text.
            if (key == "boxRotate")
            {
                String value = r["value"].ToString();
                DealResult(CheckBoxRotate(value));
                return;
            }

            // paraKey and type are required; value1 to value3 are optional.
            if (key == "paraProperty")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckParaProperty(paraKey, type, value1, value2, value3));
                return;
            }

            // num is a required integer.
            if (key == "br")
            {
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckBr(num));
                return;
            }

            // value is required and is passed as text.
            if (key == "headerField")
            {
                String value = r["value"].ToString();
                DealResult(CheckHeaderField(value));
                return;
            }

            // locate and type are both required integers.
            if (key == "updatedTime")
            {
                Int32 locate = Int32.Parse(r["locate"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                DealResult(CheckUpdatedTime(locate, type));
                return;
            }

            // The cell address and type are required; value1 and value2 are optional.
            if (key == "cellField")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckCellField(tableOrder, rowOrder, colOrder, type, value1, value2));
                return;
            }

            // themeName is optional; an absent one reaches CheckTheme as an empty string.
            if (key == "theme")
            {
                String themeName = (r["themeName"] == null) ? "" : r["themeName"].ToString();
                DealResult(CheckTheme(themeName));
                return;
            }

            // Unlike most paraKey-based keys, no type is read: paraKey plus five optional values
            // go straight to CheckParaField.
            if (key == "paraField")
            {
                String paraKey = r["paraKey"].ToString();
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                String value5 = (r["value5"] == null) ? "" : r["value5"].ToString();
                DealResult(CheckParaField(paraKey, value1, value2, value3, value4, value5));
                return;
            }

            // text is required.
            if (key == "headerBoxText")
            {
                String text = r["text"].ToString();
                DealResult(CheckHeaderBoxText(text));
                return;
            }

            // type is required; value1 is optional.
            if (key == "drawingLine")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckDrawingLine(type, value1));
                return;
            }

            // The cell address is required; numFormat and levelText default to empty strings.
            if (key == "cellNumbering")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                String numFormat = (r["numFormat"] == null) ? "" : r["numFormat"].ToString();
                String levelText = (r["levelText"] == null) ? "" : r["levelText"].ToString();
                DealResult(CheckCellNumbering(tableOrder, rowOrder, colOrder, numFormat, levelText));
                return;
            }

            // This branch calls the CheckEmbeddedObject overload that takes an int and three
            // strings. embeddedObject and embeddedExcel below reach other overloads of the same
            // name through different argument types.
            if (key == "embeddedObj")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckEmbeddedObject(type, value1, value2, value3));
                return;
            }

            // All six fields are required. type is text here, not an integer as in embeddedObj, so
            // one int and five strings select the six-argument string overload.
            if (key == "embeddedObject")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String type = r["type"].ToString();
                String drawAspect = r["drawAspect"].ToString();
                String rId = r["rId"].ToString();
                String fieldCodes = r["fieldCodes"].ToString();
                String fileName = r["fileName"].ToString();
                DealResult(CheckEmbeddedObject(paraOrder, type, drawAspect, rId, fieldCodes, fileName));
                return;
            }

            // The rule's value1 field is passed under the local name text; an absent value1
            // becomes an empty string.
            if (key == "saType")
            {
                String text = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckSAType(text));
                return;
            }

            // All four values are optional and default to empty strings.
            if (key == "boxDist")
            {
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                DealResult(CheckBoxDist(value1, value2, value3, value4));
                return;
            }

            // type and side are required integers. value1 is also required here, unlike most
            // value1 fields in this method; value2 is optional.
            if (key == "drawingSize")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                Int32 side = Int32.Parse(r["side"].ToString());
                String value1 = r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckDrawingSize(type, side, value1, value2));
                return;
            }

            // parentType, subType and subNum are required, with subNum parsed as an integer;
            // value1 and value2 are optional.
            if (key == "drawingObj")
            {
                String parentType = r["parentType"].ToString();
                String subType = r["subType"].ToString();
                Int32 subNum = Int32.Parse(r["subNum"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckDrawingObj(parentType, subType, subNum, value1, value2));
                return;
            }

            // parentType and subType are required; value is optional.
            if (key == "drawingText")
            {
                String parentType = r["parentType"].ToString();
                String subType = r["subType"].ToString();
                String value = (r["value"] == null) ? "" : r["value"].ToString();
                DealResult(CheckDrawingText(parentType, subType, value));
                return;
            }

            // drawingName and styleId are both required text.
            if (key == "drawingStyle")
            {
                String drawingName = r["drawingName"].ToString();
                String styleId = r["styleId"].ToString();
                DealResult(CheckDrawingStyle(drawingName, styleId));
                return;
            }

            // All four values are optional, so a rule carrying only the key and the common fields
            // calls CheckMathText with four empty strings.
            if (key == "mathText")
            {
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                DealResult(CheckMathText(value1, value2, value3, value4));
                return;
            }

            // excelWidth and excelHeight are parsed with Single.Parse, which resolves the call to
            // the overload whose fourth and fifth parameters are Single. Example: paraOrder 1,
            // excelWidth "120.5" and excelHeight "80" give 120.5f and 80f. The decimal separator
            // follows the current culture.
            if (key == "embeddedExcel")
            {
                Int32 paraOrder = Int32.Parse(r["paraOrder"].ToString());
                String type = r["type"].ToString();
                String drawAspect = r["drawAspect"].ToString();
                Single excelWidth = Single.Parse(r["excelWidth"].ToString());
                Single excelHeight = Single.Parse(r["excelHeight"].ToString());
                String fileName = r["fileName"].ToString();
                DealResult(CheckEmbeddedObject(paraOrder, type, drawAspect, excelWidth, excelHeight, fileName));
                return;
            }

            // paraKey and type are required; value1 is optional.
            if (key == "paraIndent2")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckParaIndent2(paraKey, type, value1));
                return;
            }

            // type is required; value1 is optional.
            if (key == "docCoreProperty")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckDocCoreProp(type, value1));
                return;
            }

            // paraKey and type are required; value1 and value2 are optional.
            if (key == "paraSpacing")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckParaSpacing(paraKey, type, value1, value2));
                return;
            }

            // paraKey, fontKey and type are required; value1 is optional.
            if (key == "fontShadow")
            {
                String paraKey = r["paraKey"].ToString();
                String fontKey = r["fontKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckFontShadow(paraKey, fontKey, type, value1));
                return;
            }

            // Same fields as fontShadow, dispatched to CheckParaFont.
            if (key == "paraFont")
            {
                String paraKey = r["paraKey"].ToString();
                String fontKey = r["fontKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckParaFont(paraKey, fontKey, type, value1));
                return;
            }

            // paraKey and type are required; value1 is optional.
            if (key == "delText")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckDelText(paraKey, type, value1));
                return;
            }

            // paraKey is required; value1 to value3 default to empty strings.
            if (key == "tab")
            {
                String paraKey = r["paraKey"].ToString();
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckTab(paraKey, value1, value2, value3));
                return;
            }

            // paraKey and fontKey are required; value1 is optional.
            if (key == "fitText")
            {
                String paraKey = r["paraKey"].ToString();
                String fontKey = r["fontKey"].ToString();
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckFitText(paraKey, fontKey, value1));
                return;
            }

            // compare is a second required integer next to type, and value1 is required here
            // rather than defaulted.
            if (key == "fontEx")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                Int32 compare = Int32.Parse(r["compare"].ToString());
                String value1 = r["value1"].ToString();
                DealResult(CheckFontEx(paraKey, type, compare, value1));
                return;
            }

            // Like fontEx, with compare and value1 required, plus an optional value2.
            if (key == "paragraphEx")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                Int32 compare = Int32.Parse(r["compare"].ToString());
                String value1 = r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                DealResult(CheckParagraphEx(paraKey, type, compare, value1, value2));
                return;
            }

            // propType and compare are integers, and the two paragraph keys are text; all four are
            // required.
            if (key == "diffProperty")
            {
                Int32 propType = Int32.Parse(r["propType"].ToString());
                Int32 compare = Int32.Parse(r["compare"].ToString());
                String paraKey1 = r["paraKey1"].ToString();
                String paraKey2 = r["paraKey2"].ToString();
                DealResult(CheckDiffProperty(propType, compare, paraKey1, paraKey2));
                return;
            }

            // size is passed as text, and both fields are required.
            if (key == "letterSpacing")
            {
                String paraKey = r["paraKey"].ToString();
                String size = r["size"].ToString();
                DealResult(CheckLetterSpacing(paraKey, size));
                return;
            }

            // Two required paragraph keys are passed in the order paraKey1, paraKey2.
            if (key == "textReplace")
            {
                String paraKey1 = r["paraKey1"].ToString();
                String paraKey2 = r["paraKey2"].ToString();
                DealResult(CheckTextReplace(paraKey1, paraKey2));
                return;
            }

            // paraKey and type are required; style, color and size of the border default to empty
            // strings.
            if (key == "paragraphBorder")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String borderStyle = (r["borderStyle"] == null) ? "" : r["borderStyle"].ToString();
                String borderColor = (r["borderColor"] == null) ? "" : r["borderColor"].ToString();
                String borderSize = (r["borderSize"] == null) ? "" : r["borderSize"].ToString();
                DealResult(CheckParaBorder(paraKey, type, borderStyle, borderColor, borderSize));
                return;
            }

            // paraKey is required, and num must be an integer.
            if (key == "countText")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 num = Int32.Parse(r["num"].ToString());
                DealResult(CheckCountText(paraKey, num));
                return;
            }

            // paraKey and value are required; type defaults to 0.
            if (key == "shadeEx")
            {
                String paraKey = r["paraKey"].ToString();
                String value = r["value"].ToString();
                Int32 type = (r["type"] == null) ? 0 : Int32.Parse(r["type"].ToString());
                DealResult(CheckShadeEx(paraKey, value, type));
                return;
            }

            // paraKey and type are required.
            if (key == "fontShadow2")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                DealResult(CheckFontShadow2(paraKey, type));
                return;
            }

            // paraKey and value are required; value is passed as text.
            if (key == "hangingIndent")
            {
                String paraKey = r["paraKey"].ToString();
                String value = r["value"].ToString();
                DealResult(CheckHangingIndent(paraKey, value));
                return;
            }

            // paraKey and type are required; value1 to value3 are optional.
            if (key == "paraSectionProperty")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckParaSectionProperty(paraKey, type, value1, value2, value3));
                return;
            }

            // paraKey, runKey and type are required; value1 to value3 are optional.
            if (key == "runProperty")
            {
                String paraKey = r["paraKey"].ToString();
                String runKey = r["runKey"].ToString();
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckRunProperty(paraKey, runKey, type, value1, value2, value3));
                return;
            }

            // type is required; value1 to value3 are optional.
            if (key == "background")
            {
                Int32 type = Int32.Parse(r["type"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                DealResult(CheckBackground(type, value1, value2, value3));
                return;
            }

            // Unlike cellBorder, type is read and passed before side. value1 to value6 default to
            // empty strings, so CheckCellBorderEx always gets eleven arguments.
            if (key == "cellBorderEx")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 type = Int32.Parse(r["type"].ToString());
                Int32 side = Int32.Parse(r["side"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                String value5 = (r["value5"] == null) ? "" : r["value5"].ToString();
                String value6 = (r["value6"] == null) ? "" : r["value6"].ToString();
                DealResult(CheckCellBorderEx(tableOrder, rowOrder, colOrder, type, side, value1, value2, value3, value4, value5, value6));
                return;
            }

            // Despite the key's name, no integer order is read: two required paragraph keys go to
            // CheckParaOrder.
            if (key == "paraOrder")
            {
                String paraKey1 = r["paraKey1"].ToString();
                String paraKey2 = r["paraKey2"].ToString();
                DealResult(CheckParaOrder(paraKey1, paraKey2));
                return;
            }

            // paraKey and side are required; value1 to value4 are optional.
            if (key == "paraBorderEx")
            {
                String paraKey = r["paraKey"].ToString();
                Int32 side = Int32.Parse(r["side"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                String value2 = (r["value2"] == null) ? "" : r["value2"].ToString();
                String value3 = (r["value3"] == null) ? "" : r["value3"].ToString();
                String value4 = (r["value4"] == null) ? "" : r["value4"].ToString();
                DealResult(CheckParaBorderEx(paraKey, side, value1, value2, value3, value4));
                return;
            }

            // The cell address and side are required; value1 is optional.
            if (key == "cellMargin")
            {
                Int32 tableOrder = Int32.Parse(r["tableOrder"].ToString());
                Int32 rowOrder = Int32.Parse(r["rowOrder"].ToString());
                Int32 colOrder = Int32.Parse(r["colOrder"].ToString());
                Int32 side = Int32.Parse(r["side"].ToString());
                String value1 = (r["value1"] == null) ? "" : r["value1"].ToString();
                DealResult(CheckCellMargin(tableOrder, rowOrder, colOrder, side, value1));
                return;
            }

            if (key == "checkStylesByName")
            {
                String styleName = r["styleName"].ToString();
                String fontEastAsia = (r["fontEastAsia"] == null) ? "" : r["fontEastAsia"].ToString();
                String fontAscii = (r["fontAscii"] == null) ? "" : r["fontAscii"].ToString();
                String fontSize = (r["fontSize"] == null) ? "" : r["fontSize"].ToString();
                String fontEffect = (r["fontEffect"] == null) ? "" : r["fontEffect"].ToString();
                String color = (r["color"] == null) ? "" : r["color"].ToString();
                String themeColor = (r["themeColor"] == null) ? "" : r["themeColor"].ToString();
                String bold = (r["bold"] == null) ? "" : r["bold"].ToString();
                String shadingFill = (r["shadingFill"] == null) ? "" : r["shadingFill"].ToString();
                String shadingThemeFill = (r["shadingThemeFill"] == null) ? "" : r["shadingThemeFill"].ToString();
                String leftBorderSize = (r["leftBorderSize"] == null) ? "" : r["leftBorderSize"].ToString();
                String leftBorderColor = (r["leftBorderColor"] == null) ? "" : r["leftBorderColor"].ToString();
                String leftBorderThemeColor = (r["leftBorderThemeColor"] == null) ? "" : r["leftBorderThemeColor"].ToString();
                String leftIndentation = (r["leftIndentation"] == null) ? "" : r["leftIndentation"].ToString();
                String firstLineIndentation = (r["firstLineIndentation"] == null) ? "" : r["firstLineIndentation"].ToString();
                String justification = (r["justification"] == null) ? "" : r["justification"].ToString();
                String spacingBeforeLines = (r["spacingBeforeLines"] == null) ? "" : r["spacingBeforeLines"].ToString();
                String spacingAfterLines = (r["spacingAfterLines"] == null) ? "" : r["spacingAfterLines"].ToString();
                DealResult(CheckStylesByName(styleName, fontEastAsia, fontAscii, fontSize, fontEffect, color, themeColor, bold, shadingFill, shadingThemeFill, leftBorderSize, leftBorderColor, leftBorderThemeColor, leftIndentation, firstLineIndentation, justification, spacingBeforeLines, spacingAfterLines));
                return;
            }

            if (key == "checkStylesByParagraphText")
            {
                String paragraphText = r["paragraphText"].ToString();
                // paragraphOrder defaults to 1 when absent; paragraphText is required.
                Int32 paragraphOrder = (r["paragraphOrder"] == null) ? 1 : Int32.Parse(r["paragraphOrder"].ToString());
                String pStyleName = (r["pStyleName"] == null) ? "" : r["pStyleName"].ToString();
                String fontEastAsia = (r["fontEastAsia"] == null) ? "" : r["fontEastAsia"].ToString();
                String fontAscii = (r["fontAscii"] == null) ? "" : r["fontAscii"].ToString();
                String fontSize = (r["fontSize"] == null) ? "" : r["fontSize"].ToString();
                String fontEffect = (r["fontEffect"] == null) ? "" : r["fontEffect"].ToString();
                String color = (r["color"] == null) ? "" : r["color"].ToString();
                String themeColor = (r["themeColor"] == null) ? "" : r["themeColor"].ToString();
                String bold = (r["bold"] == null) ? "" : r["bold"].ToString();
                String shadingFill = (r["shadingFill"] == null) ? "" : r["shadingFill"].ToString();
                String shadingThemeFill = (r["shadingThemeFill"] == null) ? "" : r["shadingThemeFill"].ToString();
                String leftBorderSize = (r["leftBorderSize"] == null) ? "" : r["leftBorderSize"].ToString();
                String leftBorderColor = (r["leftBorderColor"] == null) ? "" : r["leftBorderColor"].ToString();
                String leftBorderThemeColor = (r["leftBorderThemeColor"] == null) ? "" : r["leftBorderThemeColor"].ToString();
                String leftIndentation = (r["leftIndentation"] == null) ? "" : r["leftIndentation"].ToString();
                String rightIndentation = (r["rightIndentation"] == null) ? "" : r["rightIndentation"].ToString();
                String firstLineIndentation = (r["firstLineIndentation"] == null) ? "" : r["firstLineIndentation"].ToString();
                String justification = (r["justification"] == null) ? "" : r["justification"].ToString();
                String spacingBeforeLines = (r["spacingBeforeLines"] == null) ? "" : r["spacingBeforeLines"].ToString();
                String spacingAfterLines = (r["spacingAfterLines"] == null) ? "" : r["spacingAfterLines"].ToString();
                String numPr = (r["numPr"] == null) ? "" : r["numPr"].ToString();
                DealResult(CheckStylesByParagraphText(paragraphText, paragraphOrder, pStyleName, fontEastAsia, fontAscii, fontSize, fontEffect, color, themeColor, bold, shadingFill, shadingThemeFill, leftBorderSize, leftBorderColor, leftBorderThemeColor, leftIndentation, rightIndentation, firstLineIndentation, justification, spacingBeforeLines, spacingAfterLines, numPr));
                return;
            }

            // startText is required; orientation defaults to an empty string.
            if (key == "singlePage")
            {
                String startText = r["startText"].ToString();
                String orientation = (r["orientation"] == null) ? "" : r["orientation"].ToString();
                DealResult(CheckSinglePage(startText, orientation));
                return;
            }

            // orientation is required. pageNumber takes precedence over keyWords when both are
            // present.
            if (key == "pageOrientation")
            {
                String orientation = r["orientation"].ToString();
                // With pageNumber present, the (int, string) overload of CheckPageOrientation
                // runs; example: pageNumber "2" and orientation "landscape" give
                // CheckPageOrientation(2, "landscape").
                if (r["pageNumber"] != null)
                {
                    Int32 pageNumber = Int32.Parse(r["pageNumber"].ToString());
                    DealResult(CheckPageOrientation(pageNumber, orientation));
                }
                else if (r["keyWords"] != null)
                {
                    String keyWords = r["keyWords"].ToString();
                    DealResult(CheckPageOrientation(keyWords, orientation));
                }
                // With neither pageNumber nor keyWords, no check runs and DealResult is not
                // called, although curScore and curWrong already hold this rule's values.
                return;
            }

            // text and wrapText are both required text.
            if (key == "pic")
            {
                String text = r["text"].ToString();
                String wrapText = r["wrapText"].ToString();
                DealResult(CheckPic(text, wrapText));
                return;
            }

            // count is a required integer.
            if (key == "blankLine")
            {
                Int32 count = Int32.Parse(r["count"].ToString());
                DealResult(CheckBlankLine(count));
                return;
            }

            // aliasCount must be an integer; sdtAliasVal and sdtContent are required text.
            if (key == "sdtBlock")
            {
                Int32 aliasCount = Int32.Parse(r["aliasCount"].ToString());
                String sdtAliasVal = r["sdtAliasVal"].ToString();
                String sdtContent = r["sdtContent"].ToString();
                DealResult(CheckSdtBlock(aliasCount, sdtAliasVal, sdtContent));
                return;
            }

            // value1 and value2 are required here, not defaulted to empty strings as in most other
            // branches.
            if (key == "catalog")
            {
                String paraKey = r["paraKey"].ToString();
                String value1 = r["value1"].ToString();
                String value2 = r["value2"].ToString();
                DealResult(CheckCatalog(paraKey, value1, value2));
                return;
            }

            // checkTableCount（表格数量校验）
            if (key == "checkTableCount")
            {
                // count may be absent or an empty string, and both become 0; any other text must
                // parse as an integer. Example: "" gives 0 and "3" gives 3.
                Int32 count = (r["count"] == null || r["count"].ToString() == "") ? 0 : Int32.Parse(r["count"].ToString());
                DealResult(CheckTableCount(count));
                return;
            }

            // highlight（高亮颜色校验）
            if (key == "highlight")
            {
                // color and type are both required, and type stays text here rather than an
                // integer.
                String color = r["color"].ToString();
                String type = r["type"].ToString();
                DealResult(CheckHighlight(color, type));
                return;
            }

            // textColor（字体颜色校验）
            if (key == "textColor")
            {
                // text and color are both required.
                String text = r["text"].ToString();
                String color = r["color"].ToString();
                DealResult(CheckTextColor(text, color));
                return;
            }

            // commentReference（批注引用校验）
            if (key == "commentReference")
            {
                // count is a required integer.
                Int32 count = Int32.Parse(r["count"].ToString());
                DealResult(CheckCommentReference(count));
                return;
            }

            // columns（栏格校验）
            if (key == "columns")
            {
                // space, num and separator are all required and passed as text.
                String space = r["space"].ToString();
                String num = r["num"].ToString();
                String separator = r["separator"].ToString();
                DealResult(CheckColumns(space, num, separator));
                return;
            }

            // checkSectionProperties（节属性校验）
            if (key == "checkSectionProperties")
            {
                // sectPrOrder is required and kept as text. Each absent numeric field becomes 0
                // and each absent text field an empty string; present numbers are parsed with
                // Double.Parse. Example: with only pgSzWidth "12000" given, the width is 12000 and
                // the other five numbers are 0.
                String sectPrOrder = r["sectPrOrder"].ToString();
                Double pgSzWidth = r["pgSzWidth"] == null ? 0 : Double.Parse(r["pgSzWidth"].ToString());
                Double pgSzHeight = r["pgSzHeight"] == null ? 0 : Double.Parse(r["pgSzHeight"].ToString());
                String pgSzOrientation = r["pgSzOrientation"] == null ? "" : r["pgSzOrientation"].ToString();
                Double pgMarTop = r["pgMarTop"] == null ? 0 : Double.Parse(r["pgMarTop"].ToString());
                Double pgMarBottom = r["pgMarBottom"] == null ? 0 : Double.Parse(r["pgMarBottom"].ToString());
                Double pgMarLeft = r["pgMarLeft"] == null ? 0 : Double.Parse(r["pgMarLeft"].ToString());
                Double pgMarRight = r["pgMarRight"] == null ? 0 : Double.Parse(r["pgMarRight"].ToString());
                String pgBordersShadow = r["pgBordersShadow"] == null ? "" : r["pgBordersShadow"].ToString();
                String pgNumTypeStart = r["pgNumTypeStart"] == null ? "" : r["pgNumTypeStart"].ToString();
                DealResult(CheckSectionProperties(sectPrOrder, pgSzWidth, pgSzHeight, pgSzOrientation,
                    pgMarTop, pgMarBottom, pgMarLeft, pgMarRight, pgBordersShadow, pgNumTypeStart));
                return;
            }

            // checkHeaderProperties（页眉属性校验）
            if (key == "checkHeaderProperties")
            {
                // Both fields are optional, so a bare rule calls CheckHeaderProperties("", "").
                String text = r["text"] == null ? "" : r["text"].ToString();
                String jc = r["jc"] == null ? "" : r["jc"].ToString();
                DealResult(CheckHeaderProperties(text, jc));
                return;
            }

            // checkPictureProperties（图片属性校验）
            if (key == "checkPictureProperties")
            {
                // All five fields are optional and stay text.
                String shapeStyleFillColor = r["shapeStyleFillColor"] == null ? "" : r["shapeStyleFillColor"].ToString();
                String fillOpacity = r["fillOpacity"] == null ? "" : r["fillOpacity"].ToString();
                String textPathStyle_font = r["textPathStyle_font"] == null ? "" : r["textPathStyle_font"].ToString();
                String textPathStyle_fontSize = r["textPathStyle_fontSize"] == null ? "" : r["textPathStyle_fontSize"].ToString();
                String textPathString = r["textPathString"] == null ? "" : r["textPathString"].ToString();
                DealResult(CheckPictureProperties(shapeStyleFillColor, fillOpacity,
                    textPathStyle_font, textPathStyle_fontSize, textPathString));
                return;
            }

            // checkDrawingProperties（绘图属性校验）
            if (key == "checkDrawingProperties")
            {
                // docPrName is required; the other eleven fields default to empty strings and are
                // passed by position in the order read.
                String docPrName = r["docPrName"].ToString();
                String solidFill = r["solidFill"] == null ? "" : r["solidFill"].ToString();
                String width = r["width"] == null ? "" : r["width"].ToString();
                String height = r["height"] == null ? "" : r["height"].ToString();
                String outLine = r["outLine"] == null ? "" : r["outLine"].ToString();
                String dash = r["dash"] == null ? "" : r["dash"].ToString();
                String text = r["text"] == null ? "" : r["text"].ToString();
                String textShape = r["textShape"] == null ? "" : r["textShape"].ToString();
                String textBoxInfo = r["textBoxInfo"] == null ? "" : r["textBoxInfo"].ToString();
                String color = r["color"] == null ? "" : r["color"].ToString();
                String picCnt = r["picCnt"] == null ? "" : r["picCnt"].ToString();
                String upArrowCnt = r["upArrowCnt"] == null ? "" : r["upArrowCnt"].ToString();
                DealResult(CheckDrawingProperties(docPrName, solidFill, width, height, outLine, dash,
                    text, textShape, textBoxInfo, color, picCnt, upArrowCnt));
                return;
            }
        }
    }
}
