/*
 * Grades one submitted Word document against an answer document and returns the outcome as a JSON
 * object. Check opens the submission and then the answer file. Only when both open does it run 31
 * score points in a fixed order. Each point is a ScorePoint built either from a CheckPrs
 * comparison or from a delegate that inspects a document and fills a JObject of values, and many
 * delegates accept either DrawingML or VML markup for the same shape. Every point appends its
 * result to data, adds its earned score to totalScore and copies its messages into wrongInfo;
 * these instance fields are shared by all points and are assembled into the result after the
 * documents are closed.
 */
using System;
using System.Collections.Generic;
using Word.Utils;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Wordprocessing;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using A = DocumentFormat.OpenXml.Drawing;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using Word;
using System.Collections;
namespace Word.Questions
{
    /// <summary>
    /// The grading state lives in instance fields, so one instance serves a single Check call. A
    /// second call would keep adding to data, wrongInfo and totalScore, and result.Add for the
    /// Count key would throw, because JObject.Add rejects a property name that is already present.
    /// </summary>
    class question_142525
    {
        /// <summary>
        /// Running sum of each point's earned score, starting at 0 and written to the result under
        /// Score. A point whose block throws before this addition contributes nothing.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// The JSON that Check returns. Its properties are added only at the very end of Check,
        /// after every point has run and both documents are closed.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one entry per score point that completed, in the order the points run. Its size
        /// becomes the Count property, so Count falls by one for each point whose block threw
        /// before its result was added.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open for both documents. Whatever it holds after opening is
        /// reported under OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the user: each point's own wrong-info strings, plus one line for each point
        /// whose block threw, prefixed with that point's number.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Both names hold the same literal. Each is handed to Common.Open together with the
        /// matching path argument of Check.
        /// </summary>
        private const string user_file = "WORD.docx";
        private const string answer_file = "WORD.docx";
        /// <summary>
        /// Set through ref by Common.Open and released through Common.Close before Check returns.
        /// Every score point reads the documents through these same ref fields.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a constant string; nothing in this class reads it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// user_file_path and answer_file_path are the locations handed to Common.Open.
        /// user_file_path is also used as a plain string prefix when the image files for points 5.1
        /// to 5.4 are named, so it must already end in a path separator for those names to resolve.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开文档
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is opened only after the user document opened, and every
                // score point sits inside this inner block. If either open fails, no point runs,
                // and the result carries Count 0 and Score 0 together with whatever openDocErrors
                // then holds.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //对文档进行查错
                    try
                    {
                        // Each score point has its own try/catch, so an exception skips only that
                        // point's remaining steps and the next point still runs. Point 1.1 checks
                        // for the file on disk under user_file_path and does not look at the
                        // document already opened.
                        ScorePoint scorePoint11 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, "WORD.docx"));
                        scorePoint11.setDescription("考生文件夹中应存在WORD.docx");
                        scorePoint11.setSolution("");
                        scorePoint11.setTotalScore(0.5);
                        scorePoint11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint11.setWrongInfoTemplet("当前未存在文档“Word.docx”");
                        // These three steps follow every point. The result JSON goes to data, the
                        // earned score to totalScore, and the messages to wrongInfo. A throw at
                        // any of these steps leaves the later ones undone for that point only.
                        data.Add(scorePoint11.getResult());
                        totalScore += scorePoint11.getUserScore();
                        foreach (string item in scorePoint11.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception error)
                    {
                        // The exception becomes a message in place of a score, so one failing
                        // point does not stop the remaining checks.
                        wrongInfo.Add("评分点1.1异常" + error.Message);
                    }

                    try
                    {
                        // No A4 dimensions appear here. The section properties pgSz_w and pgSz_h
                        // are handed to CheckSectionProperties with both documents and Mode.EQUAL,
                        // so the expected page size comes from that comparison rather than from
                        // fixed numbers in this class.
                        ScorePoint scorePoint12 = new ScorePoint("1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        scorePoint12.setDescription("Word.docx中，纸张大小应为A4");
                        scorePoint12.setSolution("");
                        scorePoint12.setTotalScore(0.5);
                        scorePoint12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint12.setWrongInfoTemplet("当前纸张大小未设置为A4");
                        data.Add(scorePoint12.getResult());
                        totalScore += scorePoint12.getUserScore();
                        foreach (string item in scorePoint12.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Points 1.3 to 1.6 repeat the 1.2 call for one margin key each: top,
                        // bottom, left and right. The centimetre values in the descriptions are
                        // not checked directly; only the EQUAL comparison decides the score.
                        ScorePoint scorePoint13 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        scorePoint13.setDescription("Word.docx中，上边距应为2.5厘米");
                        scorePoint13.setSolution("");
                        scorePoint13.setTotalScore(0.5);
                        scorePoint13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template carries {key} and {userValue} placeholders, which
                        // ScorePoint is given to fill from the compared property. Unlike 1.2, the
                        // message therefore reports the value actually found.
                        scorePoint13.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint13.getResult());
                        totalScore += scorePoint13.getUserScore();
                        foreach (string item in scorePoint13.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint14 = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint14.setDescription("Word.docx中，下边距应为2.5厘米");
                        scorePoint14.setSolution("");
                        scorePoint14.setTotalScore(0.5);
                        scorePoint14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint14.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint14.getResult());
                        totalScore += scorePoint14.getUserScore();
                        foreach (string item in scorePoint14.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint15 = new ScorePoint("1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        scorePoint15.setDescription("Word.docx中，左边距应为3.2厘米");
                        scorePoint15.setSolution("");
                        scorePoint15.setTotalScore(0.5);
                        scorePoint15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint15.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint15.getResult());
                        totalScore += scorePoint15.getUserScore();
                        foreach (string item in scorePoint15.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint16 = new ScorePoint("1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorePoint16.setDescription("Word.docx中，右边距应为3.2厘米");
                        scorePoint16.setSolution("");
                        scorePoint16.setTotalScore(0.5);
                        scorePoint16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint16.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint16.getResult());
                        totalScore += scorePoint16.getUserScore();
                        foreach (string item in scorePoint16.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // From here on most points use CheckCustomProperties. Its delegate
                        // receives a document and a JObject, and the keys it writes into values
                        // are compared under Mode.EQUAL, with both documents passed in. Here the
                        // single result key is true when any rectangle's FillColor equals the
                        // orange hex code in one of the two exact spellings shown; mixed casing
                        // such as '#FfC000' does not match.
                        ScorePoint scorePoint21 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            values["result"] = Word.Utils.MyRectangle.GetAll(ref doc).Where(r => r.FillColor == "#FFC000" || r.FillColor == "#ffc000").Count() > 0;
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint21.setDescription("Word.docx中，应插入标准色-橙色矩形");
                        scorePoint21.setSolution("");
                        scorePoint21.setTotalScore(1);
                        scorePoint21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint21.setWrongInfoTemplet("当前未在适当的位置插入标准色为橙色的矩形");
                        data.Add(scorePoint21.getResult());
                        totalScore += scorePoint21.getUserScore();
                        foreach (string item in scorePoint21.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint22 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 2.2 checks that the orange rectangle covers the page, in
                            // either drawing model. It first gathers DrawingML anchors whose
                            // preset geometry is rect, whose sRGB colour is FFC000 in uppercase,
                            // and whose docPr name contains one of the two rectangle words.
                            var l = MyOpenXmlElement.GetAll<A.Wordprocessing.Anchor>(ref doc).Where(wps => wps.Element("prstGeom").Value("prst") == "rect"
                            && wps.Element("srgbClr").Value("val") == "FFC000" &&
                            (wps.Element("docPr").Value("name").Contains("矩形") || wps.Element("docPr").Value("name").Contains("Rect"))).ToList();
                            // The page size starts at 0 and stays there when the body has no
                            // SectionProperties child or that child has no PageSize. In that case
                            // the size thresholds below become -36001 EMU, and every extent passes
                            // them.
                            double docWidth = 0; double docHeight = 0;
                            SectionProperties a = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
                            if (a != null && a.Elements<PageSize>().Any())
                            {
                                PageSize pg12 = a.Elements<PageSize>().First();
                                // Converts the page size from twips to EMU by way of centimetres,
                                // using 567 twips and 360000 EMU per cm. For example, a width of
                                // 11906 twips gives 11906 / 567 * 360000 ≈ 7,559,365 EMU, and a
                                // height of 16838 twips gives about 10,690,794 EMU.
                                docWidth = double.Parse(pg12.Width.ToString()) / 567 * 360000; docHeight = double.Parse(pg12.Height.ToString()) / 567 * 360000;
                            }
                            // Anchors are tried in document order, and the loop stops at the first
                            // one that sets flag. When none sets it, rect keeps whatever the
                            // page-relative checks last wrote, or stays unset if they wrote
                            // nothing.
                            foreach (var item in l)
                            {
                                // horiOffset and vertOffset stay 0 when the anchor gives no
                                // offset, so the case tests below treat an absent offset and an
                                // explicit zero alike.
                                A.Wordprocessing.Anchor anchor = (A.Wordprocessing.Anchor)item.OpenXmlElement;
                                bool flag = false;
                                if (anchor != null)
                                {
                                    //获得水平位置及对齐方式
                                    int horiOffset = 0; int vertOffset = 0; string horiAlign = ""; string vertAlign = "";
                                    // For a page-relative horizontal position, an offset more than
                                    // 36000 EMU (0.1 cm) from zero, or an alignment other than
                                    // center, writes rect false. int.Parse throws on offset text
                                    // that is not an integer, and that exception ends the whole
                                    // point through its catch.
                                    if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.RelativeFrom.ToString() == "page")
                                    {
                                        if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            horiOffset = int.Parse(anchor.HorizontalPosition?.PositionOffset?.InnerText?.ToString());
                                            if (Math.Abs(horiOffset) <= 36000)
                                            {

                                            }
                                            else
                                            {
                                                // Marking "rect" false here does not stop the loop.
                                                // A later anchor that sets flag still reaches the
                                                // assignment below, which sets "rect" to true.
                                                values["rect"] = false;
                                            }
                                        }
                                        if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.HorizontalAlignment != null)
                                        {
                                            horiAlign = anchor.HorizontalPosition.HorizontalAlignment.InnerText.ToString();
                                            if (horiAlign == "center")
                                            {

                                            }
                                            else
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                    }

                                    // For any other horizontal reference, the offset and alignment
                                    // are only read and not judged here. They feed the case tests
                                    // further down.
                                    if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.RelativeFrom.ToString() != "page")
                                    {
                                        if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            horiOffset = int.Parse(anchor.HorizontalPosition?.PositionOffset?.InnerText?.ToString());
                                        }

                                        if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.HorizontalAlignment != null)
                                        {
                                            horiAlign = anchor.HorizontalPosition.HorizontalAlignment.InnerText.ToString();
                                        }
                                    }


                                    // The vertical position gets the same treatment as the
                                    // horizontal one. A page-relative offset beyond 36000 EMU, or
                                    // a non-center alignment, writes rect false.
                                    if (anchor.VerticalPosition != null && anchor.VerticalPosition.RelativeFrom.ToString() == "page")
                                    {
                                        if (anchor.VerticalPosition != null && anchor.VerticalPosition.PositionOffset != null)
                                        {
                                            vertOffset = int.Parse(anchor.VerticalPosition?.PositionOffset?.InnerText?.ToString());
                                            if (Math.Abs(vertOffset) <= 36000)
                                            {

                                            }
                                            else
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                        if (anchor.VerticalPosition != null && anchor.VerticalPosition.VerticalAlignment != null)
                                        {
                                            vertAlign = anchor.VerticalPosition.VerticalAlignment.InnerText.ToString();
                                            if (vertAlign == "center")
                                            {

                                            }
                                            else
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                    }
                                    // A non-page vertical reference likewise only has its offset
                                    // read, for use in the case tests.
                                    if (anchor.VerticalPosition != null && anchor.VerticalPosition.RelativeFrom.ToString() != "page")
                                    {
                                        if (anchor.VerticalPosition != null && anchor.VerticalPosition.PositionOffset != null)
                                        {
                                            vertOffset = int.Parse(anchor.VerticalPosition?.PositionOffset?.InnerText?.ToString());
                                        }
                                        if (anchor.VerticalPosition != null && anchor.VerticalPosition.VerticalAlignment != null)
                                        {
                                            horiAlign = anchor.VerticalPosition.VerticalAlignment.InnerText.ToString();
                                        }
                                    }

                                    // The anchor's drawn extent, in EMU. Each size test below
                                    // requires it to exceed the page size minus 36001 EMU. With
                                    // the width traced above, cx must be greater than 7,523,364,
                                    // so the rectangle may fall short of the page width by up to
                                    // 36000 EMU (0.1 cm) and still pass.
                                    double docWidth2 = double.Parse(anchor.Extent.Cx.ToString());
                                    double docHeight2 = double.Parse(anchor.Extent.Cy.ToString());
                                    //标准程度
                                    if (horiOffset == 0 && vertOffset != 0 && Math.Abs(vertOffset + 900317) < 36000 && docWidth2 > docWidth - 36001 && docHeight2 > docHeight - 36001)
                                    {
                                        flag = true;
                                    }
                                    // The first three cases accept a non-zero offset only when
                                    // adding the fixed constant brings it within 36000 of zero.
                                    // For instance, a horizontal offset of -1,160,000 gives
                                    // |-1,160,000 + 1151746| = 8,254, which passes. Each of these
                                    // cases also applies the size test.
                                    if (horiOffset != 0 && vertOffset == 0 && Math.Abs(horiOffset + 1151746) < 36000 && docWidth2 > docWidth - 36001 && docHeight2 > docHeight - 36001)
                                    {
                                        flag = true;
                                    }
                                    if (horiOffset != 0 && vertOffset != 0 && Math.Abs(horiOffset + 1151746) < 36000 && Math.Abs(vertOffset + 900317) < 36000 && docWidth2 > docWidth - 36001 && docHeight2 > docHeight - 36001)
                                    {
                                        flag = true;
                                    }
                                    // When neither offset was set, the size test alone decides.
                                    if (horiOffset == 0 && vertOffset == 0 && docWidth2 > docWidth - 36001 && docHeight2 > docHeight - 36001)
                                    {
                                        flag = true;
                                    }
                                    // Centered on both axes is accepted without any size test.
                                    if (horiAlign == "center" && vertAlign == "center")
                                    {
                                        flag = true;
                                    }

                                }
                                if (flag)
                                {
                                    // This overwrites a "rect" value set to false by an earlier
                                    // page-relative check, so the first passing anchor is scored.
                                    values["rect"] = true;
                                    break;
                                }

                            }


                            // The VML pass runs even after a DrawingML anchor has set rect true,
                            // and it can only set rect true, never clear it. Rectangles are picked
                            // by a case-sensitive substring test for the lowercase '#ffc000' in
                            // their fillcolor.
                            var list2 = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Rectangle>(ref doc).Where(rect => rect.Value("fillcolor").Contains("#ffc000")).ToList();
                            foreach (var item in list2)
                            {
                                // Sizes come from the inline style string. It is split on ';', and
                                // for entries starting with width or height, the text after the
                                // last ':' is parsed once 'pt' is removed.
                                string[] styleList = ((DocumentFormat.OpenXml.Vml.Rectangle)item.OpenXmlElement).Style.ToString().Split(';');
                                // Reset for each rectangle, so one shape's size never carries over
                                // to the next.
                                docWidth = 0; docHeight = 0;
                                foreach (String i in styleList)
                                {
                                    if (i.StartsWith("width"))
                                    {
                                        // double.TryParse sets the output to 0 when parsing fails,
                                        // so a size given in another unit leaves that dimension at
                                        // 0, and the shape then fails the test below.
                                        double.TryParse(i.Split(':').Last().Replace("pt", ""), out docWidth);
                                    }
                                    if (i.StartsWith("height"))
                                    {
                                        double.TryParse(i.Split(':').Last().Replace("pt", ""), out docHeight);
                                    }
                                }
                                // Points are converted to centimetres (72 pt and 2.54 cm per inch)
                                // and must exceed 20.8 by 29.6 cm, just under A4's 21 by 29.7 cm.
                                // For example, 595 by 842 pt gives about 20.99 by 29.70 cm and
                                // passes. The first passing rectangle ends the delegate.
                                if ((docWidth / 72 * 2.54) > 20.8 && (docHeight / 72 * 2.54) > 29.6)
                                {
                                    values["rect"] = true;
                                    return;
                                }
                            }


                        }, CheckPrs.Mode.EQUAL));
                        scorePoint22.setDescription("Word.docx中，标准色-橙色矩形应占满A4幅面");
                        scorePoint22.setSolution("");
                        scorePoint22.setTotalScore(0.5);
                        scorePoint22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint22.setWrongInfoTemplet("当前橙色矩形未占满A4幅面");
                        data.Add(scorePoint22.getResult());
                        totalScore += scorePoint22.getUserScore();
                        foreach (string item in scorePoint22.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint23 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 2.3 looks for a DrawingML drawing that meets the same rect,
                            // FFC000 and name tests as 2.2 and whose anchor has behindDoc equal to
                            // '0', so the shape is not placed behind the text. Only the first such
                            // match matters.
                            MyOpenXmlElement rect = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Wordprocessing.Drawing>(ref doc).Where(myele =>
                        {
                            if (myele.Element("prstGeom").Value("prst") == "rect" && myele.Element("srgbClr").Value("val") == "FFC000")
                            {
                                if (myele.Element("docPr").Value("name").Contains("矩形") || myele.Element("docPr").Value("name").Contains("Rect"))
                                {
                                    return myele.Element("anchor").Value("behindDoc") == "0";
                                }
                            }
                            return false;
                        }).FirstOrDefault();
                            // The VML alternative matches on the lowercase fill colour and
                            // requires a wrap child element, comparing that child's type value
                            // with the literal shown.
                            MyOpenXmlElement rect2 = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Rectangle>(ref doc).Where(rect => rect.Value("fillcolor").Contains("#ffc000") && rect.HasElement("wrap") && rect.Element("wrap").Value("type") == "").FirstOrDefault();
                            // Unlike most custom points, this key is always written: true when
                            // either drawing model matched, false otherwise.
                            if (rect != null)
                            {
                                values.Add("环绕", true);
                            }
                            else if (rect2 != null)
                            {
                                values.Add("环绕", true);
                            }
                            else
                            {
                                values.Add("环绕", false);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint23.setDescription("Word.docx中，标准色-橙色矩形应浮于文字上方");
                        scorePoint23.setSolution("");
                        scorePoint23.setTotalScore(0.5);
                        scorePoint23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint23.setWrongInfoTemplet("当前标准色-橙色矩形未浮于文字上方");
                        data.Add(scorePoint23.getResult());
                        totalScore += scorePoint23.getUserScore();
                        foreach (string item in scorePoint23.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint24 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // White counts when FillColor contains either the uppercase hex code
                            // or the word white. This is a substring test, so any value that
                            // contains either text matches.
                            values["result"] = Word.Utils.MyRectangle.GetAll(ref doc).Where(r => r.FillColor.Contains("#FFFFFF")|| r.FillColor.Contains("white")).Count() > 0;
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint24.setDescription("Word.docx中，应插入标准色-白色矩形");
                        scorePoint24.setSolution("");
                        scorePoint24.setTotalScore(1);
                        scorePoint24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint24.setWrongInfoTemplet("当前未在适当的位置插入标准色为白色的矩形");
                        data.Add(scorePoint24.getResult());
                        totalScore += scorePoint24.getUserScore();
                        foreach (string item in scorePoint24.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint31 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Only the first round rectangle whose FillColor is the orange code,
                            // in one of the two exact spellings, is considered. The key is written
                            // only when such a shape exists, so a document without one produces no
                            // RoundRect key at all.
                            MyRoundRectangle roundRectangle = MyRoundRectangle.GetAll(ref doc).Where(r => r.FillColor == "#FFC000" || r.FillColor == "#ffc000").FirstOrDefault();
                            if (roundRectangle != null)
                            {
                                values.Add("RoundRect", true);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint31.setDescription("Word.docx中，应插入标准色-橙色的圆角矩形");
                        scorePoint31.setSolution("");
                        scorePoint31.setTotalScore(1);
                        scorePoint31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint31.setWrongInfoTemplet("当前未插入标准色为橙色的圆角矩形");
                        data.Add(scorePoint31.getResult());
                        totalScore += scorePoint31.getUserScore();
                        foreach (string item in scorePoint31.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint32 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 3.2 finds the same first orange round rectangle again and
                            // records its inner text. The expected wording is not in this code;
                            // the captured text is handed to CheckCustomProperties together with
                            // both documents and Mode.EQUAL.
                            MyRoundRectangle roundRectangle = MyRoundRectangle.GetAll(ref doc).Where(r => r.FillColor == "#FFC000" || r.FillColor == "#ffc000").FirstOrDefault();
                            if (roundRectangle != null)
                            {
                                // With no orange round rectangle, no text key is written, and the
                                // comparison then has nothing from this document to match.
                                values.Add("text", roundRectangle.InnerText);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint32.setDescription("Word.docx中，圆角矩形应添加文字“实习经验”");
                        scorePoint32.setSolution("");
                        scorePoint32.setTotalScore(1);
                        scorePoint32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint32.setWrongInfoTemplet("当前圆角矩形中添加文字错误");
                        data.Add(scorePoint32.getResult());
                        totalScore += scorePoint32.getUserScore();
                        foreach (string item in scorePoint32.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint33 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // A round rectangle qualifies when its dash style is exactly 'dash'
                            // and it is either stroked or unfilled. Count() > 0 makes one
                            // qualifying shape enough, and more than one gives the same result.
                            values["result"] = MyRoundRectangle.GetAll(ref doc).Where(r => (r.IsStroked() || !r.IsFilled()) && r.StrokeDashStyle == "dash").Count() > 0;
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint33.setDescription("Word.docx中，应插入1个短划线的虚线圆角矩形框");
                        scorePoint33.setSolution("");
                        scorePoint33.setTotalScore(1);
                        scorePoint33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint33.setWrongInfoTemplet("当前未插入短划线的虚线圆角矩形框");
                        data.Add(scorePoint33.getResult());
                        totalScore += scorePoint33.getUserScore();
                        foreach (string item in scorePoint33.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint41 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 4.1 first tries a DrawingML shape whose inner text contains
                            // the expected name and whose color element has val FFC000. Only the
                            // first such shape is examined.
                            MyOpenXmlElement ws = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc).Where(myele => myele.InnerText.Contains("李华") && myele.Element("color").Value("val") == "FFC000").FirstOrDefault();
                            if (ws != null)
                            {
                                // type is added only when that shape's non-visual properties mark
                                // it as a text box.
                                if (ws.OpenXmlElement.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties>()?.FirstOrDefault()?.TextBox!=null)
                                {
                                    values.Add("type", true);
                                }
                                // result is true when the shape carries any one of six Word 2010
                                // text effects: outline, shadow, fill, 3-D, reflection or glow.
                                values["result"] = ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.TextOutlineEffect>() || ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.Shadow>() || ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>() ||
                                                ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.Properties3D>() || ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.Reflection>() || ws.HasElement<DocumentFormat.OpenXml.Office2010.Word.Glow>();
                            }
                            // The VML check runs whether or not the DrawingML one matched. It
                            // looks for a shape whose textpath string holds the name and whose
                            // fill colour contains lowercase '#ffc000'.
                            MyOpenXmlElement wordart = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc).Where(myele => myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().Any() && myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().First().Value("string").Contains("李华") && myele.Value("fillcolor").ToString().Contains("#ffc000")).FirstOrDefault();
                            if (wordart != null)
                            {
                                // A VML match overwrites both keys. type becomes true, and result
                                // depends on whether the shape has a fill, shadow or extrusion
                                // child, so the VML outcome wins when both models match.
                                values["type"] = true;
                                values["result"] = wordart.HasElement<DocumentFormat.OpenXml.Vml.Fill>() || wordart.HasElement<DocumentFormat.OpenXml.Vml.Shadow>() || wordart.HasElement<DocumentFormat.OpenXml.Vml.Office.Extrusion>();
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint41.setDescription("Word.docx中，“李华”应为标准色-橙色的艺术字");
                        scorePoint41.setSolution("");
                        scorePoint41.setTotalScore(1);
                        scorePoint41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint41.setWrongInfoTemplet("当前未添加标准色橙色的艺术字“李华”");
                        data.Add(scorePoint41.getResult());
                        totalScore += scorePoint41.getUserScore();
                        foreach (string item in scorePoint41.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint42 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 4.2 expects seven strings inside text boxes. Each string
                            // becomes its own key, so the template can name the first missing one
                            // through {key}.
                            List<string> expList = new List<string>() { "武汉大学", "市场营销", "平均分", "Top5 student", "32749181089", "13999999999", "student@mail.example" };
                            // DrawingML text boxes are the WordprocessingShape elements whose
                            // non-visual shape properties carry a TextBox. If the main part,
                            // document or body is missing, the ?. chain yields null, and the
                            // foreach below throws; the point's catch turns that into a message.
                            IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape> textboxs = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where(ds => ds.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties>()?.FirstOrDefault()?.TextBox != null);
                            // For each expected string, the first text box containing it sets the
                            // key true, and the inner loop stops there. Keys are only ever set to
                            // true, so a string that is found nowhere has no key at all. The query
                            // is lazy and is evaluated again for every string.
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ds in textboxs)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            // The same search then runs over VML text boxes, so each string may be
                            // found in either model. A key already set true by the DrawingML pass
                            // stays true.
                            IEnumerable<DocumentFormat.OpenXml.Vml.TextBox> textboxs2 = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Vml.TextBox ds in textboxs2)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            // The delegate's output is complete here: a true key for every string
                            // found and no key for the rest.
                            return;

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint42.setDescription("Word.docx中，应存在“武汉大学……Email：student@mail.example”内容");
                        scorePoint42.setSolution("");
                        scorePoint42.setTotalScore(1.5);
                        scorePoint42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint42.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(scorePoint42.getResult());
                        totalScore += scorePoint42.getUserScore();
                        foreach (string item in scorePoint42.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint43 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {

                            // Point 4.3 repeats the 4.2 search for five phrases, checking
                            // DrawingML text boxes first and then VML text boxes, with one key per
                            // phrase.
                            List<string> expList = new List<string>() { "促销活动分析", "集团客户沟通", "参与品牌健康度", "项目研究", "项目数据分析" };

                            IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape> textboxs = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where(ds => ds.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties>()?.FirstOrDefault()?.TextBox != null);
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ds in textboxs)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            IEnumerable<DocumentFormat.OpenXml.Vml.TextBox> textboxs2 = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Vml.TextBox ds in textboxs2)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            return;

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint43.setDescription("Word.docx中，应存在“促销活动分析……项目数据分析”4处内容");
                        scorePoint43.setSolution("");
                        scorePoint43.setTotalScore(1.5);
                        scorePoint43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint43.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(scorePoint43.getResult());
                        totalScore += scorePoint43.getUserScore();
                        foreach (string item in scorePoint43.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint44 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 4.4 uses the same search for three date ranges. Matching is by
                            // substring, so an entry such as '2012.10-2012.1' is also found inside
                            // longer text such as '2012.10-2012.12'.
                            List<string> expList = new List<string>() { "2011.12-2012.06", "2012.10-2012.1", "2013.10-2014.0" };
                            IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape> textboxs = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where(ds => ds.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties>()?.FirstOrDefault()?.TextBox != null);
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ds in textboxs)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            IEnumerable<DocumentFormat.OpenXml.Vml.TextBox> textboxs2 = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            foreach (string exp in expList)
                            {
                                foreach (DocumentFormat.OpenXml.Vml.TextBox ds in textboxs2)
                                {
                                    if (ds.InnerText.Contains(exp))
                                    {
                                        values[exp] = true;
                                        break;
                                    }
                                }
                            }
                            return;
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint44.setDescription("Word.docx中，应存在3个日期");
                        scorePoint44.setSolution("");
                        scorePoint44.setTotalScore(1.5);
                        scorePoint44.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint44.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(scorePoint44.getResult());
                        totalScore += scorePoint44.getUserScore();
                        foreach (string item in scorePoint44.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint45 = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 4.5 looks only at VML shapes. The list is read once and
                            // searched twice.
                            List<MyOpenXmlElement> shapeList = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc);
                            // A shape is accepted either when its text contains the sentence and
                            // its id contains the text-box word, or, in the next query, when its
                            // textpath string contains the sentence.
                            MyOpenXmlElement ws = shapeList.Where(myele => myele.InnerText.Contains("寻求能够不断学习进步，有一定挑战性的工作") && myele.Value("id").Contains("文本框")).FirstOrDefault();
                            MyOpenXmlElement ws2 = shapeList.Where(myele => myele.Element("textpath").Value("string").Contains("寻求能够不断学习进步，有一定挑战性的工作")).FirstOrDefault();
                            // result is written only when one of the two shapes exists, so a
                            // document with neither leaves the key unset.
                            if (ws != null || ws2 != null)
                            {
                                values["result"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint45.setDescription("Word.docx中，“寻求能够……”应为艺术字");
                        scorePoint45.setSolution("");
                        scorePoint45.setTotalScore(1);
                        scorePoint45.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint45.setWrongInfoTemplet("当前“寻求能够……”未设置为艺术字");
                        data.Add(scorePoint45.getResult());
                        totalScore += scorePoint45.getUserScore();
                        foreach (string item in scorePoint45.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint46 = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 4.6 accepts a DrawingML shape that contains the sentence and
                            // whose text warp preset is textArchUp. Either match, here or in the
                            // VML query below, sets result true; with neither match the key stays
                            // unset.
                            MyOpenXmlElement ws = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc).Where(myele => myele.InnerText.Contains("寻求能够不断学习进步，有一定挑战性的工作") && myele.Element("prstTxWarp").Value("prst") == "textArchUp").FirstOrDefault();
                            if (ws != null)
                            {
                                values["result"] = true;

                            }

                            // The VML alternative needs a textpath holding the sentence and a type
                            // attribute that contains the shape-type literal shown.
                            MyOpenXmlElement wordart = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc).Where(myele => myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().Any() && myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().First().Value("string").Contains("寻求能够不断学习进步，有一定挑战性的工作") && myele.Value("type").ToString().Contains("#_x0000_t144")).FirstOrDefault();
                            if (wordart != null)
                            {
                                values["result"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint46.setDescription("Word.docx中，“寻求能够……”的文本效果应为“上弯弧”");
                        scorePoint46.setSolution("");
                        scorePoint46.setTotalScore(1);
                        scorePoint46.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint46.setWrongInfoTemplet("当前“寻求能够……”的文本效果设置错误");
                        data.Add(scorePoint46.getResult());
                        totalScore += scorePoint46.getUserScore();
                        foreach (string item in scorePoint46.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint51 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The reference image is hashed from a file named by appending '1.png'
                            // directly to user_file_path. Only a non-empty hash goes on to the
                            // comparison; otherwise no result key is written.
                            string pic1 = Common.GetImageHash(user_file_path + "1.png");
                            if(pic1 != "")
                            {
                                // The first picture that Common.ImageSimilar judges close to the
                                // reference hash is taken.
                                MyPicture picture = MyPicture.GetAll(ref doc).Where(p => Common.ImageSimilar(pic1, p.ImageHash)).FirstOrDefault();
                                // That picture passes only if it also has a srcRect child, which
                                // in DrawingML holds the crop rectangle. No similar picture, or
                                // one without a crop, gives false.
                                values["result"] = (picture != null && picture.HasElement("srcRect"));
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint51.setDescription("Word.docx中，应插入图片“1.png”，并根据样例进行裁剪");
                        scorePoint51.setSolution("");
                        scorePoint51.setTotalScore(1);
                        scorePoint51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint51.setWrongInfoTemplet("当前未插入图片“1.png”，或者未进行裁剪");
                        data.Add(scorePoint51.getResult());
                        totalScore += scorePoint51.getUserScore();
                        foreach (string item in scorePoint51.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorePoint52 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Points 5.2 to 5.4 follow 5.1 with one file each, but they only
                            // require some similar picture and apply no crop test.
                            string pic1 = Common.GetImageHash(user_file_path + "2.jpg");
                            if (pic1 != "")
                            {
                                // Any number of similar pictures above zero gives true; the same
                                // image inserted twice still counts once.
                                values["result"] = MyPicture.GetAll(ref doc).Where(p => Common.ImageSimilar(pic1, p.ImageHash)).Count() > 0;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint52.setDescription("Word.docx中，应插入图片“2.jpg”");
                        scorePoint52.setSolution("");
                        scorePoint52.setTotalScore(1);
                        scorePoint52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint52.setWrongInfoTemplet("当前未插入图片“2.jpg”");
                        data.Add(scorePoint52.getResult());
                        totalScore += scorePoint52.getUserScore();
                        foreach (string item in scorePoint52.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint53 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            string pic1 = Common.GetImageHash(user_file_path + "3.jpg");
                            if (pic1 != "")
                            {
                                values["result"] = MyPicture.GetAll(ref doc).Where(p => Common.ImageSimilar(pic1, p.ImageHash)).Count() > 0;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint53.setDescription("Word.docx中，应插入图片“3.jpg”");
                        scorePoint53.setSolution("");
                        scorePoint53.setTotalScore(1);
                        scorePoint53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint53.setWrongInfoTemplet("当前未插入图片“3.jpg”");
                        data.Add(scorePoint53.getResult());
                        totalScore += scorePoint53.getUserScore();
                        foreach (string item in scorePoint53.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint54 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            string pic1 = Common.GetImageHash(user_file_path + "4.jpg");
                            if (pic1 != "")
                            {
                                values["result"] = MyPicture.GetAll(ref doc).Where(p => Common.ImageSimilar(pic1, p.ImageHash)).Count() > 0;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint54.setDescription("Word.docx中，应插入图片“4.jpg”");
                        scorePoint54.setSolution("");
                        scorePoint54.setTotalScore(1);
                        scorePoint54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint54.setWrongInfoTemplet("当前未插入图片“4.jpg”");
                        data.Add(scorePoint54.getResult());
                        totalScore += scorePoint54.getUserScore();
                        foreach (string item in scorePoint54.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint61 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 6.1 first scans DrawingML shapes for a straightConnector1
                            // preset or an id containing the arrow words, and stops at the first
                            // hit.
                            List<MyOpenXmlElement> shapeList = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            // flag counts DrawingML hits but can only reach 1 because of the
                            // break. It decides whether the VML scan runs.
                            int flag = 0;
                            foreach (MyOpenXmlElement p in shapeList)
                            {
                                if (p.Element("prstGeom").Value("prst") == "straightConnector1")
                                {
                                    values["shape"] = true;
                                    flag++;
                                    break;
                                }
                                else if (p.Value("id").Contains("直接箭头"))
                                {
                                    values["shape"] = true;
                                    flag++;
                                    break;
                                }
                            }
                            // VML is consulted only when no DrawingML shape matched, so a
                            // DrawingML arrow makes the VML markup irrelevant.
                            if (flag == 0)
                            {
                                List<MyOpenXmlElement> shapeList2 = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc);
                                foreach (MyOpenXmlElement p in shapeList2)
                                {
                                    // A VML shape counts when its type contains the connector
                                    // shape-type literal and its connectortype is straight; the
                                    // first one ends the delegate. With no hit in either model,
                                    // shape is never written.
                                    if (p.Value("type").Contains("#_x0000_t32") && p.Value("connectortype") == "straight")
                                    {
                                        values["shape"] = true;
                                        return;
                                    }
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint61.setDescription("插入的横向箭头应为线条类型箭头");
                        scorePoint61.setSolution("");
                        scorePoint61.setTotalScore(1);
                        scorePoint61.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint61.setWrongInfoTemplet("当前未插入线条类型箭头");
                        data.Add(scorePoint61.getResult());
                        totalScore += scorePoint61.getUserScore();
                        foreach (string item in scorePoint61.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint62 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 6.2 counts orange straight arrows in DrawingML first.
                            List<MyOpenXmlElement> shapeList = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            int count = 0;
                            foreach (MyOpenXmlElement p in shapeList)
                            {
                                // A shape counts when its preset contains straightConnector and
                                // its colour is FFC000, or when its id holds both arrow words and
                                // its style contains the orange fill colour. The preset test is a
                                // substring test, so straightConnector1 qualifies.
                                if (p.Element("prstGeom").Value("prst").Contains("straightConnector") && p.Element("srgbClr").Value("val") == "FFC000")
                                {
                                    count++;
                                }
                                else if (p.Value("id").Contains("箭头") && p.Value("id").Contains("直接") && p.Value("style").Contains("fillcolor=\"#ffc000\""))
                                {
                                    count++;
                                }
                            }
                            // The compared value is the count, not mere presence, so a document
                            // with two orange arrows gives count 2.
                            values["count"] = count;
                            // VML shapes are counted only when DrawingML produced none, so the two
                            // models are never added together. For example, one DrawingML arrow
                            // and three VML arrows give count 1.
                            if (count == 0)
                            {
                                List<MyOpenXmlElement> shapeList2 = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc);
                                foreach (MyOpenXmlElement p in shapeList2)
                                {
                                    // A VML shape counts when its type contains the connector
                                    // literal, its strokecolor is lowercase '#ffc000', and its
                                    // connectortype is straight.
                                    if (p.Value("type").Contains("#_x0000_t32"))
                                    {
                                        if (p.Value("strokecolor") == "#ffc000" || p.Value("strokecolor") == "#ffc000")
                                        {
                                            if (p.Value("connectortype") == "straight")
                                            {
                                                count++;
                                            }
                                        }
                                    }
                                }
                                values["count"] = count;
                            }


                        }, CheckPrs.Mode.EQUAL));
                        scorePoint62.setDescription("Word.docx中，横向箭头应为标准色-橙色");
                        scorePoint62.setSolution("");
                        scorePoint62.setTotalScore(1);
                        scorePoint62.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint62.setWrongInfoTemplet("当前未在适当的位置使用标准色橙色右箭头");
                        data.Add(scorePoint62.getResult());
                        totalScore += scorePoint62.getUserScore();
                        foreach (string item in scorePoint62.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint63 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Point 6.3 counts orange up arrows the same way. In DrawingML these
                            // are upArrow presets with FFC000, or shapes whose id names an up
                            // arrow and whose style has the orange fill.
                            List<MyOpenXmlElement> shapeList = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            int count = 0;
                            foreach (MyOpenXmlElement p in shapeList)
                            {
                                if (p.Element("prstGeom").Value("prst") == "upArrow" && p.Element("srgbClr").Value("val") == "FFC000")
                                {
                                    count++;
                                }
                                else if (p.Value("id").Contains("箭头")&&p.Value("id").Contains("上")&&p.Value("style").Contains("fillcolor=\"#ffc000\""))
                                {
                                    count++;
                                }
                            }
                            // As in 6.2, the DrawingML count stands whenever it is above zero, and
                            // VML is counted only when it is zero.
                            values["count"] = count;
                            if (count == 0)
                            {
                                List<MyOpenXmlElement> shapeList2 = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc);
                                foreach (MyOpenXmlElement p in shapeList2)
                                {
                                    // Here the VML type and fillcolor must equal the literals
                                    // exactly, not merely contain them.
                                    if (p.Value("type") == "#_x0000_t68" && p.Value("fillcolor") == "#ffc000")
                                    {
                                        count++;
                                    }
                                }
                                values["count"] = count;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint63.setDescription("Word.docx中，应插入3个标准色-橙色的向上箭头");
                        scorePoint63.setSolution("");
                        scorePoint63.setTotalScore(1);
                        scorePoint63.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint63.setWrongInfoTemplet("当前标准色橙色上箭头数量错误");
                        data.Add(scorePoint63.getResult());
                        totalScore += scorePoint63.getUserScore();
                        foreach (string item in scorePoint63.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the SmartArt layout in both documents. The diagram arguments
                        // are passed to CheckDiagramLayout as they stand.
                        ScorePoint scorePoint64 = new ScorePoint("6.4", CheckPrs.CheckDiagramLayout(ref user_doc, ref answer_doc, "图示", 1));
                        scorePoint64.setDescription("Word.docx中，插入“步骤上移流程”SmartArt图形");
                        scorePoint64.setSolution("");
                        scorePoint64.setTotalScore(1.5);
                        scorePoint64.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint64.setWrongInfoTemplet("当前插入的SmartArt图形错误");
                        data.Add(scorePoint64.getResult());
                        totalScore += scorePoint64.getUserScore();
                        foreach (string item in scorePoint64.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorePoint65 = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Inside the delegate, this local data hides the field of the same
                            // name. The data.Add after the delegate still appends to the field.
                            JObject data = GetPrs.GetDiagramData(ref doc, "图示", 1);
                            foreach (KeyValuePair<string, JToken> d in data)
                            {
                                // Each diagram key is cut down to the text that starts at its
                                // first CJK ideograph in the range U+4E00 to U+9FA5, and that text
                                // becomes a key set to true. For example, a key 'n3_项目' yields
                                // '项目'. The diagram's content is therefore compared only through
                                // these key names.
                                string name = System.Text.RegularExpressions.Regex.Match(d.Key.ToString(), "[一-\u9fa5]+.*").Value;
                                // JObject.Add throws when a property already exists, so two
                                // diagram keys that trim to the same text end the point through
                                // its catch.
                                values.Add(name, true);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint65.setDescription("Word.docx中，SmartArt图形内容应填写正确");
                        scorePoint65.setSolution("");
                        scorePoint65.setTotalScore(1);
                        scorePoint65.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint65.setWrongInfoTemplet("当前SmartArt内容“{key}”设置错误");
                        data.Add(scorePoint65.getResult());
                        totalScore += scorePoint65.getUserScore();
                        foreach (string item in scorePoint65.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The four list paragraphs are located by their text (MatchMode.Text).
                        // Each maps to -1, which is passed on as it stands.
                        JObject expList = new JObject { { "促销活动分析", -1 }, { "参与品牌健康度", -1 }, { "项目数据分析", -1 }, { "集团客户沟通", -1 } };
                        // Their numbering format and level text are compared under Mode.EQUAL,
                        // with both documents passed to the call.
                        ScorePoint scorePoint71 = new ScorePoint("7.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, expList, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint71.setDescription("Word.docx中，“促销活动分析……项目数据分析”4处内容应使用项目符号“对勾”");
                        scorePoint71.setSolution("");
                        scorePoint71.setTotalScore(1.5);
                        scorePoint71.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint71.setWrongInfoTemplet("当前“{key}”未使用项目符号“对勾”");
                        data.Add(scorePoint71.getResult());
                        totalScore += scorePoint71.getUserScore();
                        foreach (string item in scorePoint71.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint72 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {

                            // Point 7.2 needs the star symbol at the start of each of four diagram
                            // items. The items are located by their text through
                            // Common.GetDiagramDataPoint.
                            List<string> expList = new List<string>();
                            expList.Add("曾任班长、计算机协会副会长，组织多次活动"); expList.Add("获营销经理助理资格证"); expList.Add("英语六级、计算机二级"); expList.Add("以专业第四的成绩通过研究生入学考试，获三年全额奖学金");
                            foreach (string exp in expList)
                            {
                                // The data point found for the text is wrapped so that its inner
                                // text and its sym and srgbClr children can be queried.
                                MyOpenXmlElement expElement = new MyOpenXmlElement(Common.GetDiagramDataPoint(ref doc, "图示", 1, exp.ToString()));
                                // Text that starts with a literal ★ passes directly.
                                values["result"] = expElement.InnerText.StartsWith("★");
                                // A JToken holding a boolean prints as 'False' or 'True', which is
                                // what this string comparison relies on.
                                if (values["result"].ToString() == "False")
                                {
                                    // The second accepted form starts with the private-use
                                    // character shown and has a sym element with typeface
                                    // Wingdings and charset '2'.
                                    values["result"] = (expElement.InnerText.StartsWith("\uF0AB") && expElement.Element("sym").Value("typeface") == "Wingdings" && expElement.Element("sym").Value("charset") == "2");
                                }
                                // The loop stops at the first failing item, so result ends true
                                // only when all four items pass. For example, if the second item
                                // lacks the symbol, result is false, and the third and fourth
                                // items are never checked.
                                if(values["result"].ToString() == "False")
                                {
                                    return;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint72.setDescription("Word.docx中，“曾任班长”等4处应插入符号“五角星”");
                        scorePoint72.setSolution("");
                        scorePoint72.setTotalScore(1.5);
                        scorePoint72.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint72.setWrongInfoTemplet("当前未在“曾任班长”等4处插入符号“五角星”");
                        data.Add(scorePoint72.getResult());
                        totalScore += scorePoint72.getUserScore();
                        foreach (string item in scorePoint72.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint73 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            List<string> expList = new List<string>();
                            expList.Add("曾任班长、计算机协会副会长，组织多次活动"); expList.Add("获营销经理助理资格证"); expList.Add("英语六级、计算机二级"); expList.Add("以专业第四的成绩通过研究生入学考试，获三年全额奖学金");
                            foreach (string exp in expList)
                            {
                                MyOpenXmlElement expElement = new MyOpenXmlElement(Common.GetDiagramDataPoint(ref doc, "图示", 1, exp.ToString()));
                                // Point 7.3 repeats 7.2, but in both accepted forms it also
                                // requires an srgbClr child with val FF0000 within the same data
                                // point.
                                values["result"] = (expElement.InnerText.StartsWith("★") && expElement.Element("srgbClr").Value("val") == "FF0000");
                                if (values["result"].ToString() == "False")
                                {
                                    values["result"] = (expElement.InnerText.StartsWith("\uF0AB") &&expElement.Element("sym").Value("typeface") =="Wingdings" && expElement.Element("sym").Value("charset") == "2" &&expElement.Element("srgbClr").Value("val") == "FF0000");
                                }
                                if (values["result"].ToString() == "False")
                                {
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint73.setDescription("Word.docx中，符号“五角星”应为标准色-红色");
                        scorePoint73.setSolution("");
                        scorePoint73.setTotalScore(1);
                        scorePoint73.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint73.setWrongInfoTemplet("当前符号“五角星”颜色未设置为标准色红色");
                        data.Add(scorePoint73.getResult());
                        totalScore += scorePoint73.getUserScore();
                        foreach (string item in scorePoint73.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }

                    // The answer document is closed inside the block that opened it, and the user
                    // document after that, so each document is closed only when its own open
                    // succeeded.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo appear only when they are non-empty.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count, Score and Style are always present. Count is data.Count, the number of points
            // whose results were added.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

    }
}
