/*
 * Grades one WPS Writer exercise: it opens the candidate's "WPS文字.docx" and the reference copy of
 * the same name, runs 29 numbered score points against them, and returns one JSON report. Each
 * point builds a ScorePoint from a CheckPrs call, usually CheckCustomProperties with a lambda that
 * inspects a document and writes keys into a JObject. It then sets description, total, marking
 * mode and error template, and folds the point into the shared fields data, totalScore and
 * wrongInfo. The points run strictly in source order inside the two nested Open calls, and both
 * documents are closed before the report is built. Shapes are searched both as DrawingML (wps/wp)
 * elements and as legacy VML elements, so each check usually has two branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml;
using urn = DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Office2010.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace Word.Questions
{ 
    /// <summary>
    /// Holds the grading state for a single run of Check. All JSON containers are created once with
    /// the instance and never cleared, so one instance serves one Check call; a second call would
    /// add the final keys of result a second time.
    /// </summary>
    class question_142902
    {
        /// <summary>
        /// Running sum of getUserScore over every score point that got past its own statements
        /// without throwing; a point whose try block fails adds nothing here.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// The report returned by Check; it is filled only at the end of Check, after both
        /// documents are closed.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// One entry per score point, added by data.Add(getResult()); its Count becomes the "Count"
        /// field of the report, 29 when no point throws.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls; whatever they put in it is copied to the report
        /// under "OpenDocErrors" when non-empty.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects the wrong-info strings of every point plus one exception message for each point
        /// whose try block throws.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();

        /// <summary>
        /// The candidate file and the reference file share one file name; only the folder paths
        /// given to Check tell them apart.
        /// </summary>
        private const string user_file = "WPS文字.docx";
        private const string answer_file = "WPS文字.docx";

        /// <summary>
        /// Set by Common.Open through its ref parameter and released by Common.Close; both stay
        /// null if opening fails.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc = null;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Reports that this grader can be used; it returns a constant and touches no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Drives the whole grading run. The source path is accepted but never read. If the user
        /// document cannot be opened, no score point runs and the report carries only Count 0,
        /// Score 0, Style and any open errors. If only the answer document fails, the user document
        /// is still closed before the report is built.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The score points sit inside both Open checks because every CheckPrs call below takes
            // both documents by ref and needs them open.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer document is opened second and closed first, so its Close call sits
                // inside this block just before the user document's Close.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 评分点1.1 检查考生文件夹下存在“WPS文字.docx”文件
                    // Every score point is wrapped in its own try/catch, so an exception in one
                    // point only records a message in wrongInfo and skips that point's data entry
                    // and score; the remaining points still run in order.
                    try
                    {
                        // The file-existence check runs only after the file was already opened
                        // above, so under this nesting it is reached only for a file that
                        // Common.Open could open.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp1_1.setDescription("考生文件夹中应存在“" + user_file + "”文件");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(0.3);
                        // With this mode the feedback shows only the first property that is not
                        // true; points 1.3 to 1.6 use the mode that lists all false properties
                        // instead.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("当前未存在“" + user_file + "”");
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string wrong in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2 WPS文字.docx中，纸张大小应为A4
                    try
                    {
                        // The lambda writes a key only when its value lies in range; an
                        // out-of-range or absent size leaves the key missing rather than false. A
                        // value that is present but not numeric makes double.Parse throw, which
                        // the catch below turns into a 1.2 error message.
                        Func cprs1_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Asks GetSectionProperties for the page width and height under the
                            // keys pgSz_w and pgSz_h; the second argument is passed through as
                            // written.
                            var prs = GetPrs.GetSectionProperties(ref doc, 2, new List<string>() { "pgSz_w", "pgSz_h" });
                            // Accepted width is 20.7 to 21.4 and accepted height 29.4 to 30.1
                            // (20.8 + 0.6 and 29.6 + 0.5). A value of 21.0 by 29.7 passes both
                            // tests and sets both keys; 21.6 by 27.9 sets neither key.
                            if (prs["pgSz_w"] != null && double.Parse(prs["pgSz_w"].ToString()) >= 20.7
                            && double.Parse(prs["pgSz_w"].ToString()) <= 20.8 + 0.6)
                            {
                                values["pgSz_w"] = true;
                            }
                            if (prs["pgSz_h"] != null && double.Parse(prs["pgSz_h"].ToString()) >= 29.4
                            && double.Parse(prs["pgSz_h"].ToString()) <= 29.6 + 0.5)
                            {
                                values["pgSz_h"] = true;
                            }
                        };

                        // CheckCustomProperties receives both documents and the lambda in EQUAL
                        // mode; the lambda itself only inspects the document it is given and
                        // writes keys into values.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs1_2, CheckPrs.Mode.EQUAL));
                        sp1_2.setDescription("" + "WPS文字.docx中，纸张大小应为A4" + "");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(0.5);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("当前页面纸张大小未设置为A4");
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string wrong in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点1.3 WPS文字.docx中，上边距应为2.5厘米 
                    try
                    {
                        // Each margin point asks CheckSectionProperties for one property key, with
                        // -1 passed as the section argument and EQUAL as the comparison mode.
                        List<string> sectionPrNameList = new List<string>();
                        sectionPrNameList.Add("pgMar_top");
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, sectionPrNameList, CheckPrs.Mode.EQUAL));
                        sp1_3.setDescription("" + "WPS文字.docx中，上边距应为2.5厘米" + "");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(0.5);
                        // This mode lists every failing property; with a one-key list that is at
                        // most one line of feedback.
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // {key} and {userValue} are placeholders in the template; the text ends in
                        // cm, so the message treats the reported value as centimetres.
                        sp1_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string wrong in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.4 WPS文字.docx中，下边距应为2.5厘米 
                    try
                    {
                        List<string> sectionPrNameList = new List<string>();
                        sectionPrNameList.Add("pgMar_bottom");
                        // Same shape as 1.3 with pgMar_bottom; only the key and the messages
                        // differ.
                        ScorePoint sp1_4 = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, sectionPrNameList, CheckPrs.Mode.EQUAL));
                        sp1_4.setDescription("" + "WPS文字.docx中，下边距应为2.5厘米" + "");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(0.5);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_4.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string wrong in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.5 WPS文字.docx中，左边距应为3.2厘米 
                    try
                    {
                        List<string> sectionPrNameList = new List<string>();
                        sectionPrNameList.Add("pgMar_left");
                        // Same shape as 1.3 with pgMar_left.
                        ScorePoint sp1_5 = new ScorePoint("1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, sectionPrNameList, CheckPrs.Mode.EQUAL));
                        sp1_5.setDescription("" + "WPS文字.docx中，左边距应为3.2厘米" + "");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(0.5);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_5.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string wrong in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.6 WPS文字.docx中，右边距应为3.2厘米 
                    try
                    {
                        List<string> sectionPrNameList = new List<string>();
                        sectionPrNameList.Add("pgMar_right");
                        // Same shape as 1.3 with pgMar_right; this is the last of the four margin
                        // points, each worth 0.5.
                        ScorePoint sp1_6 = new ScorePoint("1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, sectionPrNameList, CheckPrs.Mode.EQUAL));
                        sp1_6.setDescription("" + "WPS文字.docx中，右边距应为3.2厘米" + "");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(0.5);
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_6.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string wrong in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1 WPS文字.docx中，应插入“标准色-橙色”的矩形。
                    try
                    {
                        Func cprs2_1 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The match is a case-sensitive substring test on FillColor, so only
                            // the exact forms "#FFC000" and "#ffc000" count; a mixed-case value
                            // such as "#FfC000" finds nothing. The key "result" is always written,
                            // as true or false.
                            var rect = MyRectangle.GetAll(ref doc).Where(r => r.FillColor.Contains("#FFC000") || r.FillColor.Contains("#ffc000"));
                            values["result"] = rect.Count() > 0;
                        };

                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs2_1, CheckPrs.Mode.EQUAL));
                        sp2_1.setDescription("" + "WPS文字.docx中，应插入“标准色-橙色”的矩形" + "");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(1.0);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前未在适当的位置插入标准色为橙色的矩形");
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string wrong in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2 WPS文字.docx中，“标准色-橙色”矩形应占满A4幅面。
                    try
                    {
                        Func cprs2_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Collects DrawingML anchors whose preset geometry is rect, whose
                            // srgbClr val is exactly "FFC000" (no '#', upper case) and whose docPr
                            // name contains "矩形" or "Rect". Element and Value are helper lookups
                            // on the wrapped element; this point uses their results only through
                            // these string comparisons.
                            var rects = MyOpenXmlElement.GetAll<Anchor>(ref doc).Where(wps => wps.Element("prstGeom").Value("prst") == "rect" && wps.Element("srgbClr").Value("val") == "FFC000" && (wps.Element("docPr").Value("name").Contains("矩形") || wps.Element("docPr").Value("name").Contains("Rect"))).ToList();
                            // Both page dimensions stay 0 when no page size is found, and then
                            // every rectangle clears the size thresholds below, since any width
                            // exceeds 0 - 36001.
                            double docAWidth = 0; double docBHeight = 0;
                            // Only a SectionProperties that is a direct child of Body is read;
                            // section breaks stored inside paragraphs are not looked at.
                            var sect = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
                            if (sect != null && sect.Elements<PageSize>().Any())
                            {
                                PageSize pageSize = sect.Elements<PageSize>().First();
                                // Page size is converted from twentieths of a point to EMU through
                                // centimetres (567 twips and 360000 EMU per cm). An A4 width of
                                // 11906 twips becomes 11906 / 567 × 360000 ≈ 7,559,365 EMU.
                                docAWidth = (double.Parse(pageSize.Width.ToString()) / 567) * 360000;
                                docBHeight = (double.Parse(pageSize.Height.ToString()) / 567) * 360000;
                            }
                            // Anchors are checked in document order; values["rect"] can be set to
                            // false by several checks before one anchor sets it to true.
                            foreach (MyOpenXmlElement myele in rects)
                            {
                                // The wrapped element is cast back to Anchor to reach the typed
                                // position and extent properties.
                                Anchor anchor = (Anchor)myele.OpenXmlElement;
                                bool fillsPage = false;
                                if (anchor != null)
                                {
                                    int offsetX = 0;
                                    int offsetY = 0;
                                    string alignX = "";
                                    string alignY = "";
                                    // For a position relative to the page, an offset over 36000
                                    // EMU (1 mm) either way or any alignment other than center
                                    // writes "rect" = false. Processing still continues, so the
                                    // same anchor can be judged to fill the page below.
                                    if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.RelativeFrom.ToString() == "page")
                                    {
                                        if (anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            offsetX = int.Parse(anchor.HorizontalPosition.PositionOffset.InnerText);
                                            // Example: an offset of -20000 keeps the key
                                            // untouched, while 50000 exceeds 36000 and writes
                                            // false.
                                            if (Math.Abs(offsetX) > 36000)
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                        if (anchor.HorizontalPosition.HorizontalAlignment != null)
                                        {
                                            alignX = anchor.HorizontalPosition.HorizontalAlignment.InnerText;
                                            if (alignX != "center")
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                    }
                                    // For any other reference frame the offset and alignment are
                                    // only read, never judged here; they feed the page-filling
                                    // tests below.
                                    if (anchor.HorizontalPosition != null && anchor.HorizontalPosition.RelativeFrom.ToString() != "page")
                                    {
                                        if (anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            offsetX = int.Parse(anchor.HorizontalPosition.PositionOffset.InnerText);
                                        }
                                        if (anchor.HorizontalPosition.HorizontalAlignment != null)
                                        {
                                            alignX = anchor.HorizontalPosition.HorizontalAlignment.InnerText;
                                        }
                                    }
                                    // Vertical counterpart of the page-relative horizontal checks,
                                    // with the same 36000 EMU limit and the same "center"
                                    // requirement.
                                    if (anchor.VerticalPosition != null && anchor.VerticalPosition.RelativeFrom.ToString() == "page")
                                    {
                                        if (anchor.VerticalPosition.PositionOffset != null)
                                        {
                                            // int.Parse throws on an offset that is not an
                                            // integer, which ends the lambda and lands in the 2.2
                                            // catch.
                                            offsetY = int.Parse(anchor.VerticalPosition.PositionOffset.InnerText);
                                            if (Math.Abs(offsetY) > 36000)
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                        if (anchor.VerticalPosition.VerticalAlignment != null)
                                        {
                                            alignY = anchor.VerticalPosition.VerticalAlignment.InnerText;
                                            if (alignY != "center")
                                            {
                                                values["rect"] = false;
                                            }
                                        }
                                    }
                                    // Vertical counterpart of the non-page branch: values are read
                                    // but not judged.
                                    if (anchor.VerticalPosition != null && anchor.VerticalPosition.RelativeFrom.ToString() != "page")
                                    {
                                        if (anchor.VerticalPosition.PositionOffset != null)
                                        {
                                            offsetY = int.Parse(anchor.VerticalPosition.PositionOffset.InnerText);
                                        }
                                        if (anchor.VerticalPosition.VerticalAlignment != null)
                                        {
                                            alignX = anchor.VerticalPosition.VerticalAlignment.InnerText;
                                        }
                                    }
                                    // The extent is in EMU, the same unit as the converted page
                                    // size, so the comparisons below need no further conversion.
                                    double width = double.Parse(anchor.Extent.Cx.ToString());
                                    double height = double.Parse(anchor.Extent.Cy.ToString());
                                    // Size rule shared by the first four tests: width must exceed
                                    // docAWidth - 36001 and height docBHeight - 36001, so a shape
                                    // up to about 1 mm smaller than the page still passes. This
                                    // test needs offsetX of 0 and offsetY within 36000 of -900317;
                                    // for example, -900000 differs by 317 and passes.
                                    if (offsetX == 0 && offsetY != 0 && Math.Abs(offsetY + 900317) < 36000 && width > docAWidth - 36001 && height > docBHeight - 36001)
                                    {
                                        fillsPage = true;
                                    }
                                    // Mirror case: offsetY of 0 and offsetX within 36000 of
                                    // -1151746, with the same size rule.
                                    if (offsetX != 0 && offsetY == 0 && Math.Abs(offsetX + 1151746) < 36000 && width > docAWidth - 36001 && height > docBHeight - 36001)
                                    {
                                        fillsPage = true;
                                    }
                                    // Both offsets nonzero: each must lie within 36000 of its
                                    // fixed value, and the size rule must hold.
                                    if (offsetX != 0 && offsetY != 0 && Math.Abs(offsetX + 1151746) < 36000 && Math.Abs(offsetY + 900317) < 36000 && width > docAWidth - 36001 && height > docBHeight - 36001)
                                    {
                                        fillsPage = true;
                                    }
                                    // Both offsets 0: only the size rule decides. An A4 page of
                                    // 7,559,365 EMU wide accepts a width of 7,560,000 but not
                                    // 7,000,000.
                                    if (offsetX == 0 && offsetY == 0 && width > docAWidth - 36001 && height > docBHeight - 36001)
                                    {
                                        fillsPage = true;
                                    }
                                    // Centered on both axes fills the page with no size test at
                                    // all. alignY is only ever set by the page-relative vertical
                                    // branch.
                                    if (alignX == "center" && alignY == "center")
                                    {
                                        fillsPage = true;
                                    }
                                }
                                // The first anchor that fills the page ends the search. It
                                // overwrites any key written by an earlier failed check.
                                if (fillsPage)
                                {
                                    values["rect"] = true;
                                    break;
                                }
                            }
                            // The VML pass runs even after a DrawingML anchor has already set
                            // true, and it only ever writes true. The match is a substring test on
                            // "#ffc000" in lower case only. If neither pass writes anything,
                            // "rect" is absent.
                            var mvrects = from u in MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Rectangle>(ref doc) where u.Value("fillcolor").Contains("#ffc000") select u;
                            foreach (MyOpenXmlElement myele in mvrects)
                            {
                                // The VML style attribute is a semicolon-separated list of
                                // name:value pairs; each pair is examined on its own.
                                var styles = ((DocumentFormat.OpenXml.Vml.Rectangle)myele.OpenXmlElement).Style.ToString().Split(new char[] { ';' });
                                double width = 0;
                                double height = 0;
                                foreach (string style in styles)
                                {
                                    // StartsWith matches only an entry that begins exactly with
                                    // "width"; an entry with a leading space is skipped and its
                                    // value stays 0.
                                    if (style.StartsWith("width"))
                                    {
                                        // Takes the text after the last colon and strips "pt". A
                                        // value in another unit fails TryParse and leaves width at
                                        // 0, which then fails the size test.
                                        double.TryParse(style.Split(new char[] { ':' }).Last().Replace("pt", ""), out width);
                                    }
                                    if (style.StartsWith("height"))
                                    {
                                        double.TryParse(style.Split(new char[] { ':' }).Last().Replace("pt", ""), out height);
                                    }
                                }
                                // Points are converted to centimetres (1 pt = 2.54 / 72 cm). A
                                // 595.3 by 841.9 pt rectangle gives about 21.0 by 29.7 cm and
                                // passes 20.8 and 29.6; 590 by 830 pt gives about 20.8 by 29.3 and
                                // fails.
                                if (width / (72) * 2.54 > 20.8 && height / (72) * 2.54 > 29.6)
                                {
                                    values["rect"] = true;
                                    // The first qualifying VML rectangle ends the lambda; the
                                    // remaining ones are not examined.
                                    return;
                                }
                            }
                        };

                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs2_2, CheckPrs.Mode.EQUAL));
                        sp2_2.setDescription("" + "WPS文字.docx中，“标准色-橙色”矩形应占满A4幅面" + "");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(1.0);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前橙色矩形未占满A4幅面");
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string wrong in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 2.3 WPS文字.docx中，“标准色-橙色”矩形的文字环绕方式应为“浮于文字上方”
                    try
                    {
                        Func cprs2_3 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Scans the whole Drawing elements, not only anchors, so that the
                            // docPr and anchor lookups below can be made from one wrapper.
                            var myeles = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Wordprocessing.Drawing>(ref doc);
                            // Besides the same rect/FFC000/name filter as 2.2, the anchor must
                            // carry behindDoc "0", so a rectangle placed behind the text does not
                            // match.
                            var zj = from u in myeles
                                     where u.Element("prstGeom").Value("prst")=="rect" && u.Element("srgbClr").Value("val")=="FFC000"
                                     && (u.Element("docPr").Value("name").Contains("矩形") || u.Element("docPr").Value("name").Contains("Rect"))
                                     && u.Element("anchor").Value("behindDoc") == "0"
                                     select u;
                            MyOpenXmlElement zjMyele = zj.FirstOrDefault();
                            // VML fallback: a lower-case #ffc000 rectangle that has a wrap child
                            // whose type value equals the empty string.
                            var myvmls = (from u in MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Rectangle>(ref doc) where u.Value("fillcolor").Contains("#ffc000") && u.HasElement("wrap")  && u.Element("wrap").Value("type")=="" select u).FirstOrDefault();
                            // Exactly one "环绕" key is added in every case, true when either form
                            // matches and false otherwise; the DrawingML match is tried first.
                            if (zjMyele != null)
                            {
                                values.Add("环绕", true);
                            }
                            else if (myvmls != null)
                            {
                                values.Add("环绕", true);
                            }
                            else
                            {
                                 values.Add("环绕", false);
                            }
                        };

                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs2_3, CheckPrs.Mode.EQUAL));
                        sp2_3.setDescription("" + "WPS文字.docx中，“标准色-橙色”矩形的文字环绕方式应为“浮于文字上方”" + "");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(1.0);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("当前标准色-橙色矩形未浮于文字上方");
                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string wrong in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4检查用户矩形是否满足要求 ,
                    try
                    {
                        Func cprs2_4 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same search as 2.1 but for white: a case-sensitive substring test on
                            // "#FFFFFF" or "white", so "#ffffff" in lower case does not match.
                            var rect = MyRectangle.GetAll(ref doc).Where(r => r.FillColor.Contains("#FFFFFF") || r.FillColor.Contains("white"));
                            values["result"] = rect.Count() > 0;
                        };

                        ScorePoint sp2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs2_4, CheckPrs.Mode.EQUAL));
                        sp2_4.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，在适当位置应插入“标准色-白色”的矩形" + "");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(1.0);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("当前未在适当的位置插入标准色为白色的矩形");
                        data.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string wrong in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1检查用户圆角矩形是否填充“标准色-橙色”
                    try
                    {
                        Func cprs3_1 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the first rounded rectangle whose FillColor equals "#FFC000" or
                            // "#ffc000" exactly is used; a colour with extra text or mixed case
                            // does not count.
                            var roundRect = MyRoundRectangle.GetAll(ref doc).FirstOrDefault(r => r.FillColor == "#FFC000" || r.FillColor == "#ffc000");
                            // With no match the lambda writes nothing, so the point has no
                            // "RoundRect" key at all.
                            if (roundRect == null)
                                return;
                            // Add rather than the indexer is used for a single key written once.
                            values.Add("RoundRect", true);
                        };

                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs3_1, CheckPrs.Mode.EQUAL));
                        sp3_1.setDescription("" + "WPS文字.docx中，应插入“标准色-橙色”的圆角矩形" + "");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(1.0);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前未插入标准色为橙色的圆角矩形");
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string wrong in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2 检查用户圆角矩形是否含有文字“实习经验”
                    try
                    {
                        Func cprs3_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Selects the same first orange rounded rectangle as 3.1, so the text
                            // read belongs to that shape even if a later orange one holds the
                            // expected words.
                            var roundRect = MyRoundRectangle.GetAll(ref doc).FirstOrDefault(r => r.FillColor == "#FFC000" || r.FillColor == "#ffc000");
                            if (roundRect == null)
                                return;
                            // The stored value is the shape's full inner text, a string rather
                            // than a boolean; extra spaces or characters in the shape make it a
                            // different string.
                            values.Add("text", roundRect.InnerText);
                        };

                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs3_2, CheckPrs.Mode.EQUAL));
                        sp3_2.setDescription("" + "WPS文字.docx中，圆角矩形应添加文字“实习经验”" + "");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(1.0);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前圆角矩形中添加文字错误");
                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string wrong in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.3检查用户圆角矩形是否满足要求 ,
                    try
                    {
                        Func cprs3_3 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Any rounded rectangle qualifies if its stroke dash style is exactly
                            // "dash" and it is either stroked or not filled; a filled, unstroked
                            // dashed shape does not count. "result" is always written.
                            var roundRect = MyRoundRectangle.GetAll(ref doc).Where(r => (r.IsStroked() || !r.IsFilled())&& r.StrokeDashStyle == "dash");
                            values["result"] = roundRect.Count() > 0;

                        };

                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs3_3, CheckPrs.Mode.EQUAL));
                        sp3_3.setDescription("" + "WPS文字.docx中，应插入1个短划线的虚线圆角矩形框" + "");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(1.0);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_3.setWrongInfoTemplet("当前未插入短划线的虚线圆角矩形框");
                        data.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string wrong in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1检查用户图形框是否满足要求 ,
                    try
                    {
                        Func cprs4_1 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Picks the first DrawingML shape whose text contains "张静" and whose
                            // first color element has val "FFC000".
                            var myele = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc).FirstOrDefault((d) => d.InnerText.Contains("张静") && d.Element("color").Value("val") == "FFC000");
                            if (myele != null)
                            {
                                // "type" is added only when the shape's non-visual properties
                                // carry the text-box flag; otherwise the key is left absent.
                                var x = ((DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape)myele.OpenXmlElement).Elements<NonVisualDrawingShapeProperties>().FirstOrDefault()?.TextBox;
                                if (x != null)
                                {
                                    values.Add("type", true);
                                }
                                // "result" is true when any of the six Word 2010 text effects
                                // appears anywhere inside the shape: outline, shadow, fill, 3-D,
                                // reflection or glow.
                                values["result"] = myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.TextOutlineEffect>() 
                                || myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.Shadow>() 
                                || myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>() 
                                || myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.Properties3D>() 
                                || myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.Reflection>()
                                || myele.HasElement<DocumentFormat.OpenXml.Office2010.Word.Glow>();
                            }
                            // VML fallback: the first shape whose first textpath string contains
                            // "张静" and whose fillcolor contains "#ffc000" in lower case.
                            var myvmls = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc).FirstOrDefault
                            ((d) => d.Elements<DocumentFormat.OpenXml.Vml.TextPath>().Any()
                            && d.Elements<DocumentFormat.OpenXml.Vml.TextPath>().First().Value("string").Contains("张静")
                            && d.Value("fillcolor").ToString().Contains("#ffc000"));
                            if (myvmls != null)
                            {
                                // The indexer is used here, so a "type" key already added by the
                                // DrawingML branch is overwritten instead of being added twice.
                                values["type"] = true;
                                // When both forms exist, this VML test replaces the DrawingML
                                // "result"; fill, shadow or extrusion children count as the
                                // effect.
                                values["result"] = myvmls.HasElement<DocumentFormat.OpenXml.Vml.Fill>() || myvmls.HasElement<DocumentFormat.OpenXml.Vml.Shadow>() || myvmls.HasElement<urn.Extrusion>();
                            }
                        };

                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_1, CheckPrs.Mode.EQUAL));
                        sp4_1.setDescription("" + "WPS文字.docx中，应存在“标准色-橙色”的艺术字“张静”" + "");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(1.0);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1.setWrongInfoTemplet("当前未添加标准色橙色的艺术字“张静”");
                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string wrong in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2检查用户文本框是否满足要求
                    try
                    {
                        Func cprs4_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Each string is looked up as a substring of text-box text; each one
                            // found gets its own key set to true, and a missing string leaves its
                            // key absent.
                            List<string> contents = new List<string>()
                            {
                               "武汉大学","市场营销","平均分","Top5 student" ,"20000000000","13999999999","candidate@mail.example"
                            };
                            //wps文本框2016
                            var dss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where
                            (
                                ds =>
                                {
                                    // Keeps only shapes whose non-visual shape properties have the
                                    // text-box flag; other shapes, including plain drawn shapes
                                    // with text, are ignored.
                                    var x = ds.Elements<NonVisualDrawingShapeProperties>().FirstOrDefault()?.TextBox;
                                    return x != null;
                                }
                            );
                            // The query above is lazy, so the shapes are enumerated again for
                            // every string in the list. If the document has no body, the ?. chain
                            // yields null and this foreach throws, which the catch records as a
                            // 4.2 error.
                            foreach (string s in contents)
                            {
                                //wps文本框2016
                                foreach (var wps in dss)
                                {
                                    // InnerText joins the text of all runs and paragraphs without
                                    // separators, so a string split across runs still matches, and
                                    // one that starts in one paragraph and ends in the next can
                                    // match too.
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }

                            //wps文本框
                            var dsss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            // The VML pass sets the same keys with the same rule; a string found
                            // by both passes keeps a single key, since the indexer only
                            // overwrites.
                            foreach (string s in contents)
                            {
                                foreach (var wps in dsss)
                                {
                                    // The inner break stops after the first text box containing
                                    // the string; the outer loop continues with the next string.
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }
                        };

                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_2, CheckPrs.Mode.EQUAL));
                        sp4_2.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，应插入“武汉大学……Email：candidate@mail.example”内容，且适当调整字体与字号" + "");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(1.5);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string wrong in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3检查用户文本框是否满足要求 ,
                    try
                    {
                        Func cprs4_3 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same two-pass search as 4.2 with five strings; "参与品牌健康度" and "项目研究"
                            // are looked up as separate substrings, so they may sit in different
                            // text boxes.
                            List<string> contents = new List<string>()
                            {
                               "促销活动分析","集团客户沟通","参与品牌健康度","项目研究","项目数据分析"
                            };
                            //wps文本框2016
                            var dss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where
                            (
                                ds =>
                                {
                                    var x = ds.Elements<NonVisualDrawingShapeProperties>().FirstOrDefault()?.TextBox;
                                    return x != null;
                                }
                            );
                            foreach (string s in contents)
                            {
                                //wps文本框2016
                                foreach (var wps in dss)
                                {
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }

                            //wps文本框
                            var dsss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            foreach (string s in contents)
                            {
                                foreach (var wps in dsss)
                                {
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }
                        };

                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_3, CheckPrs.Mode.EQUAL));
                        sp4_3.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，应存在“促销活动分析……项目数据分析”4处内容，且适当调整字体与字号" + "");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(1.5);
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string wrong in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.4检查用户文本框是否满足要求
                    try
                    {
                        Func cprs4_4 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The date strings are substrings, so "2012.10-2012.1" also matches
                            // "2012.10-2012.12" and "2013.10-2014.0" matches "2013.10-2014.06".
                            List<string> contents = new List<string>()
                            {
                               "2011.12-2012.06","2012.10-2012.1","2013.10-2014.0"
                            };
                            //wps文本框2016
                            var dss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>().Where
                            (
                                ds =>
                                {
                                    var x = ds.Elements<NonVisualDrawingShapeProperties>().FirstOrDefault()?.TextBox;
                                    return x != null;
                                }
                            );
                            foreach (string s in contents)
                            {
                                //wps文本框2016
                                foreach (var wps in dss)
                                {
                                    // Same matching rule as 4.2: the first text box containing the
                                    // date sets its key and the search moves on to the next date.
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }

                            //wps文本框
                            var dsss = doc.MainDocumentPart?.Document?.Body?.Descendants<DocumentFormat.OpenXml.Vml.TextBox>();
                            foreach (string s in contents)
                            {
                                foreach (var wps in dsss)
                                {
                                    if (wps.InnerText.Contains(s))
                                    {
                                        values[s] = true;
                                        break;
                                    }
                                }
                            }
                        };

                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_4, CheckPrs.Mode.EQUAL));
                        sp4_4.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，应存在3个日期，且适当调整字体与字号" + "");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(1.5);
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_4.setWrongInfoTemplet("当前未在文本框中插入文字“{key}”");
                        data.Add(sp4_4.getResult());
                        totalScore += sp4_4.getUserScore();
                        foreach (string wrong in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.5检查用户艺术字是否满足要求 ,
                    try
                    {
                        Func cprs4_5 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Searches the whole Drawing elements so that both the docPr name and
                            // the text of a shape can be tested from one wrapper.
                            var myeles = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Wordprocessing.Drawing>(ref doc);
                            //wps文本框2016
                            var ds = myeles.FirstOrDefault(myele =>
                            {
                                // The DrawingML form must contain the full sentence and have a
                                // docPr name containing "文本框".
                                return myele.InnerText.Contains("寻求能够不断学习进步，有一定挑战性的工作")
                                    && myele.Element("docPr").Value("name").Contains("文本框");

                            });

                            //wps文本框
                            var dss = myeles.FirstOrDefault(myele =>
                            {
                                // The second search runs over the same Drawing list and looks for
                                // a textpath element whose string attribute contains the sentence.
                                return myele.Element("textpath").Value("string").Contains("寻求能够不断学习进步，有一定挑战性的工作");
                            });
                            // Only true is ever written; when neither search matches, "result" is
                            // absent.
                            if (ds != null || dss != null)
                            {
                                values["result"] = true;
                            }
                        };

                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_5, CheckPrs.Mode.EQUAL));
                        sp4_5.setDescription("" + "WPS文字.docx中，应存在文本“寻求能够……”" + "");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(1.2);
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_5.setWrongInfoTemplet("当前未存在文本“寻求能够……”");
                        data.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string wrong in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.6检查用户艺术字是否满足要求 ,
                    try
                    {
                        Func cprs4_6 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            //wps文本框2016
                            var wpsx = MyOpenXmlElement.GetAll<WordprocessingShape>(ref doc).FirstOrDefault(myele =>
                            {
                                // DrawingML form: the shape's text must contain the sentence and
                                // its prstTxWarp preset must be exactly "textArchUp".
                                return myele.InnerText.Contains("寻求能够不断学习进步，有一定挑战性的工作")
                                  && myele.Element("prstTxWarp").Value("prst") == "textArchUp";
                            });
                            if (wpsx != null)
                            {
                                values["result"] = true;
                            }
                            //wps文本框
                            var wpsy = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc).FirstOrDefault(myele =>
                            {

                                // VML form: the first textpath must contain the sentence and the
                                // shape type must contain "#_x0000_t144". Either form alone sets
                                // "result"; the second never clears the first.
                                return myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().Any()
                                && myele.Elements<DocumentFormat.OpenXml.Vml.TextPath>().First().Value("string").Contains("寻求能够不断学习进步，有一定挑战性的工作")
                                && myele.Value("type").ToString().Contains("#_x0000_t144");
                            });
                            if (wpsy != null)
                            {
                                values["result"] = true;
                            }
                        };

                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs4_6, CheckPrs.Mode.EQUAL));
                        sp4_6.setDescription("" + "WPS文字.docx中，“寻求能够……”的文本效果应转换为“上弯弧”" + "");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(1.2);
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_6.setWrongInfoTemplet("当前“寻求能够……”的文本效果设置错误");
                        data.Add(sp4_6.getResult());
                        totalScore += sp4_6.getUserScore();
                        foreach (string wrong in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1检查用户图片是否满足要求 ,
                    try
                    {
                        // The lambda only captures this local copy of the user path. The file name
                        // is appended with no separator, so the path must already end in one.
                        string user_file_path1 = user_file_path;
                        Func cprs5_1 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The reference picture's hash comes from the user folder. When the
                            // returned hash equals the empty string, no key is written and the
                            // point has no "result".
                            string pic1 = Common.GetImageHash(user_file_path1 + "1.png");
                            if (pic1 != "")
                            {
                                // Only the first picture judged similar by Common.ImageSimilar is
                                // used.
                                var pic = (from p in MyPicture.GetAll(ref doc) where Common.ImageSimilar(pic1, p.ImageHash) select p).FirstOrDefault();
                                // The picture must also contain a srcRect element, the crop
                                // rectangle of the image fill; a matching picture that is not
                                // cropped gives false.
                                values["result"] = pic != null && pic.HasElement("srcRect");
                            }
                        };

                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs5_1, CheckPrs.Mode.EQUAL));
                        sp5_1.setDescription("" + "WPS文字.docx中，应插入图片“1.png”，并根据样例进行裁剪" + "");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(1.2);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("当前未插入图片“1.png”，或者未进行裁剪");
                        data.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string wrong in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.2检查用户图片是否满足要求 ,
                    try
                    {
                        string user_file_path1 = user_file_path;
                        Func cprs5_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same pattern as 5.1 for "2.jpg", but any number of similar pictures
                            // counts and no crop is required.
                            string pic1 = Common.GetImageHash(user_file_path1 + "2.jpg");
                            if (pic1 != "")
                            {
                                // Counts every picture similar to the reference; result is true
                                // for one or more.
                                var pic = (from p in MyPicture.GetAll(ref doc) where Common.ImageSimilar(pic1, p.ImageHash) select p).Count();
                                values["result"] = pic > 0;
                            }
                        };

                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs5_2, CheckPrs.Mode.EQUAL));
                        sp5_2.setDescription("" + "WPS文字.docx中，应插入图片“2.jpg”，并调整图片至合适位置" + "");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(1.2);
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2.setWrongInfoTemplet("当前未插入图片“2.jpg”");
                        data.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string wrong in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.3检查用户图片是否满足要求 ,
                    try
                    {
                        string user_file_path1 = user_file_path;
                        Func cprs5_3 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same presence check as 5.2 for "3.jpg"; position is not examined
                            // despite the point's description.
                            string pic1 = Common.GetImageHash(user_file_path1 + "3.jpg");
                            if (pic1 != "")
                            {
                                var pic = (from p in MyPicture.GetAll(ref doc) where Common.ImageSimilar(pic1, p.ImageHash) select p).Count();
                                values["result"] = pic > 0;
                            }
                        };

                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs5_3, CheckPrs.Mode.EQUAL));
                        sp5_3.setDescription("" + "WPS文字.docx中，应插入图片“3.jpg”，并调整图片至合适位置" + "");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(1.2);
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_3.setWrongInfoTemplet("当前未插入图片“3.jpg”");
                        data.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (string wrong in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.4检查用户图片是否满足要求 ,
                    try
                    {
                        string user_file_path1 = user_file_path;
                        Func cprs5_4 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same presence check for "4.jpg"; one similar picture anywhere in the
                            // document is enough.
                            string pic1 = Common.GetImageHash(user_file_path1 + "4.jpg");
                            if (pic1 != "")
                            {
                                var pic = (from p in MyPicture.GetAll(ref doc) where Common.ImageSimilar(pic1, p.ImageHash) select p).Count();
                                values["result"] = pic > 0 ;
                            }
                        };

                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs5_4, CheckPrs.Mode.EQUAL));
                        sp5_4.setDescription("" + "WPS文字.docx中，应插入图片“4.jpg”，并调整图片至合适位置" + "");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(1.2);
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_4.setWrongInfoTemplet("当前未插入图片“4.jpg”");
                        data.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (string wrong in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.1 WPS文字.docx中，参照“简历参考样式.jpg”图片，应插入线条类型的横向箭头。
                    try
                    {
                        Func cprs6_1 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Looks for a straight arrow among DrawingML shapes first, then falls
                            // back to VML only when none was found.
                            var myeles = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            int count = 0;
                            foreach (MyOpenXmlElement myele in myeles)
                            {
                                // Either a straightConnector1 preset or an id containing "直接箭头"
                                // qualifies; colour and length are left to 6.2.
                                if (myele.Element("prstGeom").Value("prst") == "straightConnector1")
                                {
                                    values["shape"] = true;
                                    count++;
                                    // The first hit stops the scan; count only decides whether the
                                    // VML fallback runs.
                                    break;
                                }
                                if (myele.Value("id").Contains("直接箭头"))
                                {
                                    values["shape"] = true;
                                    count++;
                                    break;
                                }
                            }
                            // VML fallback: a shape whose type contains "#_x0000_t32" and whose
                            // connectortype is exactly "straight". Only true is ever written, so
                            // no match leaves "shape" absent.
                            if (count == 0)
                            {
                                foreach (MyOpenXmlElement vshape in MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc))
                                {
                                    if (vshape.Value("type").Contains("#_x0000_t32") && vshape.Value("connectortype") == "straight")
                                    {
                                        values["shape"] = true;
                                        return;
                                    }
                                }
                            }
                        };

                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs6_1, CheckPrs.Mode.EQUAL));
                        sp6_1.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，应插入线条类型的横向箭头" + "");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(1.0);
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_1.setWrongInfoTemplet("当前未插入线条类型箭头");
                        data.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string wrong in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.2 WPS文字.docx中，横向箭头颜色应为“标准色-橙色”。
                    try
                    {
                        Func cprs6_2 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            var myeles = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            int count = 0;
                            foreach (MyOpenXmlElement myele in myeles)
                            {
                                // A DrawingML connector counts when its preset contains
                                // "straightConnector", its srgbClr is "FFC000" and its width cx
                                // exceeds 288000 EMU, 0.8 cm at 360000 EMU per cm. int.Parse
                                // throws on a width that is not an integer.
                                if (myele.Element("prstGeom").Value("prst").Contains("straightConnector")
                                    && myele.Element("srgbClr").Value("val") == "FFC000"
                                    && int.Parse(myele.Element("ext").Value("cx")) > 288000)
                                {
                                    count++;
                                }
                                else if (myele.Value("id").Contains("箭头")
                                    && myele.Value("id").Contains("直接")
                                    && myele.Value("style").Contains("fillcolor=\"#ffc000\"")
                                    && int.Parse(myele.Element("ext").Value("cx")) > 288000)
                                {
                                    count++;
                                }
                            }
                            // Here "count" holds the integer itself, so two orange arrows store 2,
                            // not true.
                            values["count"] = count;
                            if (count == 0)
                            {
                                foreach (MyOpenXmlElement vshape in MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc))
                                {
                                    if (vshape.Value("type").Contains("#_x0000_t32")
                                        && vshape.Value("strokecolor") == "#ffc000"
                                        && vshape.Value("connectortype") == "straight")
                                    {
                                        count++;
                                    }
                                }
                                // Only on the VML fallback path is "count" turned into a boolean,
                                // so the key's type depends on which path found the arrows.
                                values["count"] = count > 0;
                            }
                        };

                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs6_2, CheckPrs.Mode.EQUAL));
                        sp6_2.setDescription("" + "WPS文字.docx中，横向箭头颜色应为“标准色-橙色”" + "");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(1.0);
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_2.setWrongInfoTemplet("当前未在适当的位置使用标准色橙色右箭头");
                        data.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string wrong in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.3 WPS文字.docx中，应在适当位置插入3个向上箭头，且箭头填充颜色为“标准色-橙色”。
                    try
                    {
                        Func cprs6_3 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Counts orange up arrows, first as DrawingML shapes and, if none, as
                            // VML shapes.
                            var myeles = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>(ref doc);
                            
                            int count = 0;
                            foreach (MyOpenXmlElement myele in myeles)
                            {
                                // A DrawingML arrow counts when its preset is exactly "upArrow"
                                // and its srgbClr is "FFC000"; otherwise an id containing both
                                // "箭头" and "上" with an orange fillcolor in the style counts.
                                if (myele.Element("prstGeom").Value("prst") == "upArrow"
                                    && myele.Element("srgbClr").Value("val") == "FFC000")
                                {
                                    count++;
                                }
                                else if (myele.Value("id").Contains("箭头")
                                    && myele.Value("id").Contains("上")
                                    && myele.Value("style").Contains("fillcolor=\"#ffc000\""))
                                {
                                    count++;
                                }
                            }
                            // "count" stays an integer on both paths; three matching arrows store
                            // 3, which the point's description asks for.
                            values["count"] = count;
                            var myvmls = MyOpenXmlElement.GetAll<DocumentFormat.OpenXml.Vml.Shape>(ref doc);
                            if (count == 0)
                            {
                                foreach (var o in myvmls)
                                {
                                    // VML arrows need type exactly "#_x0000_t68" and fillcolor
                                    // exactly "#ffc000"; upper-case colours are not counted.
                                    if (o.Value("type") == "#_x0000_t68" && o.Value("fillcolor") == "#ffc000")
                                        count++;
                                }
                                // Overwrites the DrawingML count of 0 with the VML count, so the
                                // key always holds the count from the path that ran last.
                                values["count"] = count;
                            }
                        };
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs6_3, CheckPrs.Mode.EQUAL));
                        sp6_3.setDescription("" + "WPS文字.docx中，应在适当位置插入3个向上箭头，且箭头填充颜色为“标准色-橙色”" + "");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(1.0);
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_3.setWrongInfoTemplet("当前标准色橙色上箭头数量错误");
                        data.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string wrong in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.4检查用户智能图形是否满足要求 ,
                    try
                    {
                        // CheckDiagramLayout compares the diagram layout of both documents; "图示"
                        // and 1 are passed through as written.
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckDiagramLayout(ref user_doc, ref answer_doc, "图示", 1));
                        sp6_4.setDescription("" + "WPS文字.docx中，应存在“垂直框列表”的智能图形" + "");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(1.5);
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_4.setWrongInfoTemplet("当前插入的SmartArt图形错误");
                        data.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (string wrong in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.5检查用户智能图形是否满足要求 ,
                    try
                    {
                        Func cprs6_5 = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the diagram data for "图示" and 1; each item's Key becomes one
                            // property of the point.
                            var dataModelXml = GetPrs.GetDiagramData(ref doc, "图示", 1);
                            foreach (var item in dataModelXml)
                            {
                                // Keeps the text from the first CJK ideograph (U+4E00 to U+9FA5)
                                // to the end of the line, dropping any leading numbers or symbols.
                                // For example, "1. 项目研究" becomes "项目研究".
                                string s1 = Regex.Match(item.Key.ToString(), @"[\u4e00-\u9fa5]+.*").Value;
                                // JObject.Add throws on a name that already exists, so two items
                                // that reduce to the same text end the lambda, and the catch
                                // records a 6.5 error.
                                values.Add(s1, true);
                            }
                        };

                        ScorePoint sp6_5 = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, cprs6_5, CheckPrs.Mode.EQUAL));
                        sp6_5.setDescription("" + "WPS文字.docx中，参照“简历参考样式.jpg”图片，智能图形内容文本应与图片一致" + "");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(1.5);
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_5.setWrongInfoTemplet("当前SmartArt内容“{key}”设置错误");
                        data.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (string wrong in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1检查段落样式是否满足要求
                    try
                    {
                        // Each paragraph text is mapped to -1, with text matching chosen below;
                        // "参与品牌健康度项目研究" is one paragraph here, while 4.3 searched it as two
                        // substrings.
                        var sameStyleAttrs = new JObject();
                        sameStyleAttrs.Add("促销活动分析" , -1);
                        sameStyleAttrs.Add("参与品牌健康度项目研究" , -1);
                        sameStyleAttrs.Add("项目数据分析" , -1);
                        sameStyleAttrs.Add("集团客户沟通" , -1);

                        // Compares the numbering format and level text, the two properties that
                        // make up a bullet symbol, for each listed paragraph between the two
                        // documents.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, sameStyleAttrs, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp7_1.setDescription("" + "WPS文字.docx中，“促销活动分析……项目数据分析”4处内容应使用项目符号“对勾”" + "");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(1.5);
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_1.setWrongInfoTemplet("当前“{key}”未使用项目符号“对勾”");
                        data.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string wrong in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    #endregion

                    // The answer document is closed here, still inside the user-document block, so
                    // it is released before the user document.
                    Common.Close(ref answer_doc);
                }
                // The user document is closed after all points ran, whether or not the answer
                // document opened.
                Common.Close(ref user_doc);
            }
            // The three arrays are added only when they are non-empty, so a run with no errors has
            // no "WrongInfo" key at all.
            if (data.Any())
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count and Score are always present. The totals set above add up to 30 across the 29
            // points: 2.8 for page setup, 4.0 for rectangles, 3.0 for rounded rectangles, 7.9 for
            // text, 4.8 for pictures, 6.0 for arrows and SmartArt, and 1.5 for bullets.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);

            // Style is a fixed value and is written on every run, including one where no score
            // point ran.
            result.Add("Style", "Table");
            return result;
        }
    }
}
