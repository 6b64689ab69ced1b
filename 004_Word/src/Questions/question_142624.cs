/*
 * Grades one Word exercise by reading the user's Word.docx and passing it, together with a
 * reference answer document, to CheckPrs helpers or local checker lambdas across 42 scoring
 * points. Check opens both documents through Common.Open and then runs each point in turn. Each
 * point builds a ScorePoint holding the comparison result, a weight, a marking mode and a message
 * template. Its result, score and messages are then appended to the shared data, totalScore and
 * wrongInfo fields. After both documents are closed, those fields are packed into the single
 * JObject that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace Word
{
    namespace Questions
    {
        /// <summary>
        /// Keeps its grading state in instance fields and never resets them, so each instance
        /// serves one Check call. A second call would keep the old entries and reach the final
        /// result.Add calls with keys already present, and JObject.Add throws on a duplicate
        /// property name.
        /// </summary>
        class question_142624
        {
            /// <summary>
            /// Final payload. It stays empty while the points run and only gains its keys in the
            /// packing steps at the end of Check.
            /// </summary>
            private JObject result = new JObject();
            /// <summary>
            /// Gets one entry per scoring point that reached data.Add, in the order the points run.
            /// Its length becomes the Count field of the result.
            /// </summary>
            private JArray data = new JArray();//返回的评分点数组
            /// <summary>
            /// Passed by reference to both Common.Open calls, so whatever they record about a
            /// document that fails to open ends up under OpenDocErrors in the result.
            /// </summary>
            private JArray openDocErrors = new JArray();//返回的异常信息
            /// <summary>
            /// Collects the messages each ScorePoint reports, plus one line for each point whose
            /// try block threw, prefixed with that point's number.
            /// </summary>
            private JArray wrongInfo = new JArray();//返回的错误信息
            /// <summary>
            /// Running sum of getUserScore over every point that got that far. The setTotalScore
            /// weights of the 42 points add up to 30.
            /// </summary>
            private double totalScore = 0.0;
            /// <summary>
            /// user_file and answer_file carry the same name, so the folder path given to Check is
            /// the only thing that tells the two documents apart.
            /// </summary>
            private const string user_file = "Word.docx";
            private const string source_file = "Word素材.docx";
            private const string answer_file = "Word.docx";
            /// <summary>
            /// Filled by Common.Open through ref and handed by ref to every CheckPrs call and
            /// checker lambda. Common.Close releases it at the end of Check.
            /// </summary>
            private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
            private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
            /// <summary>
            /// Opened with an extra false argument that the user document's Open call does not
            /// pass.
            /// </summary>
            private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

            /// <summary>
            /// Returns a constant status string that depends on no document and no field.
            /// </summary>
            public string Availability()
            {
                return "available";
            }

            /// <summary>
            /// Always adds Count, Score and Style to the result, while data, OpenDocErrors and
            /// WrongInfo appear only when they hold something. If the user document does not open,
            /// no point runs and the result carries Count 0 and Score 0.
            /// </summary>
            public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
            {
                // Every scoring point sits inside this branch, so a user document that fails to
                // open yields no scored points at all.
                if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors)) //Open document
                {
                        // The answer document is opened only after the user document is open. If
                        // this call fails, no point is scored, but the user document is still
                        // closed further down.
                        if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                        {
                            //进入评分点
                            //1.1
							try{
								// Every point has the same shape. It builds a ScorePoint from a
								// CheckPrs result, sets its text, weight, marking mode and message
								// template, then copies its result, score and messages into the
								// shared fields. Point 1.1 only asks CheckFileExists whether
								// Word.docx is present under the user path.
								ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                                scorePoint.setDescription("应存在“Word.docx”文档");
                                // Every point in this method passes an empty solution string; only
                                // the description and template carry text.
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.0);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
								scorePoint.setWrongInfoTemplet("当前未存在文档“Word.docx”");
								// getResult is stored before getUserScore is read, so a point
								// whose score lookup throws still leaves its entry in data.
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								// The ScorePoint messages are copied one by one into the shared
								// JArray, so wrongInfo ends up as a flat list across all points
								// rather than grouped per point.
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								// A point that throws before data.Add adds nothing to data or
								// totalScore, so Count drops by one and this prefixed message is
								// the only trace of that point.
								wrongInfo.Add("评分点1.1异常"+exc.Message);
							}
							//2.1
							try{
								// Compares the page width and height of the user and answer
								// documents in EQUAL mode, using -1 as the section argument that
								// 2.2 and 2.3 also pass.
								ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                                scorePoint.setDescription("Word.docx中，页面的纸张大小应设置为16开");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								// This template has no placeholders, so any failure is reported
								// with the same fixed sentence.
								scorePoint.setWrongInfoTemplet("当前页面大小未设置为16开");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点2.1异常"+exc.Message);
							}
							//2.2
							try{
								// 2.2 and 2.3 each compare one pair of margins. Their templates
								// carry {key} and {userValue} placeholders for the property name
								// and the user's value.
								ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                                scorePoint.setDescription("Word.docx中，上下页边距均应设置为2.8cm");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
								scorePoint.setWrongInfoTemplet("当前{key}为{userValue}cm");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点2.2异常"+exc.Message);
							}
							//2.3
							try{
								ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                                scorePoint.setDescription("Word.docx中，左右页边距均应设置为3cm");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
								scorePoint.setWrongInfoTemplet("当前{key}为{userValue}cm");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点2.3异常"+exc.Message);
							}
							//2.4
							try{
								// The line-per-page count is read through a dedicated helper
								// rather than CheckSectionProperties; its template shows the
								// user's value.
								ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckDocGridLineCount(ref user_doc, ref answer_doc));
                                scorePoint.setDescription("Word.docx中，应指定文档每页为36行");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.8);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前文档每页为{userValue}行");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点2.4异常"+exc.Message);
							}
							//3.1
							try{
								// Six marker texts, each paired with a number that is passed
								// through to CheckIsParagraphsInDifferentSection. The same texts
								// key the per-paragraph messages in temp below, so both objects
								// must keep matching keys.
								JObject paras = new JObject { { "北京计算机大学", 1 }, { "目录", 1 }, { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 }};
								ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras));
								scorePoint.setDescription("Word.docx中，应存在6个独立的节");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.1);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								// Maps each checked paragraph text to its own message, where the
								// other points use one shared template string.
								JObject temp = new JObject { { "北京计算机大学", "当前封面未独立设置为一节" }, { "目录", "当前目录未独立设置为一节" }, { "报到、会务组", "当前正文第1部分未独立设置为一节" }, { "会议须知", "当前正文第2部分未独立设置为一节" }, { "会议安排", "当前正文第3部分未独立设置为一节" }, { "专家及会议代表名单", "当前正文第4部分未独立设置为一节" } };
								scorePoint.setWrongInfoTemplet(temp);
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点3.1异常"+exc.Message);
							}
							//3.2
							try{
								// Collects two values per document: the footer text shown for the
								// cover section and the page number format of the TOC section. The
								// lambda only reads the document it is given and writes into the
								// values object it receives. CheckCustomProperties gets this
								// lambda along with both documents.
								Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Finds the section holding the cover title paragraph. A null
                                    // result, or a section without footer references, leaves
                                    // footerId empty.
                                    DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "北京计算机大学《学生成绩管理系统》", 1);
									string footerId = "";
									if (sectionProperties != null && sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.FooterReference>().Any())
									{
										// When a distinct first page is enabled, the cover page
										// shows the footer of type first, so that reference is
										// taken. Otherwise an odd-typed reference wins over
										// default, and with neither present the id stays empty.
										if (sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.TitlePage>().Any())
										{
											DocumentFormat.OpenXml.Wordprocessing.FooterReference refer = sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.FooterReference>().Where(fR => fR.Type != null && fR.Type.ToString() == "first").FirstOrDefault();
											if (refer != null)
											{
												footerId = refer.Id.ToString();
											}
										}
										else
										{
											DocumentFormat.OpenXml.Wordprocessing.FooterReference footerRefImpair = sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.FooterReference>().Where(fR => fR.Type != null && fR.Type.ToString() == "odd").FirstOrDefault();
											DocumentFormat.OpenXml.Wordprocessing.FooterReference footerRefDefault = sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.FooterReference>().Where(fR => fR.Type != null && fR.Type.ToString() == "default").FirstOrDefault();
											if (footerRefImpair != null)
											{
												footerId = footerRefImpair.Id.ToString();
											}
											else if (footerRefDefault != null)
											{
												footerId = footerRefDefault.Id.ToString();
											}
										}
                                    }
                                    // An empty footerId records an empty footer text. A found id
                                    // whose part has no Footer leaves the key out altogether.
                                    // Example: a cover section with titlePg but no first-type
                                    // reference ends with footer set to an empty string.
                                    if (footerId.Length > 0)
                                    {
                                        // The reference id is a relationship id of the main
                                        // document part, which GetPartById resolves to the footer
                                        // part.
                                        DocumentFormat.OpenXml.Packaging.FooterPart footer = (DocumentFormat.OpenXml.Packaging.FooterPart)doc.MainDocumentPart.GetPartById(footerId);
										if (footer != null && footer.Footer != null)
										{
											values.Add("footer", footer.Footer.InnerText);
										}
                                    }
									else
									{
										values.Add("footer", "");
                                    }
									// Reads the page number format from the section found through
									// the TOC heading text, using 1 as the occurrence argument.
									JObject sectionValues = GetPrs.GetSectionProperties(ref doc, "目录", 1, new List<string>{"pgNumType_fmt"});
                                    values["pgNumType_fmt"] = sectionValues["pgNumType_fmt"];
                                    // Any format whose text contains Roman (a case-sensitive
                                    // match) is replaced by true, so values such as upperRoman and
                                    // lowerRoman score alike. Any other format keeps its text.
                                    if (values["pgNumType_fmt"] != null && values["pgNumType_fmt"].ToString().Contains("Roman"))
                                    {
                                        values["pgNumType_fmt"] = true;
                                    }
                                };
								// 3.2 carries 1.5 points and one fixed message that covers both
								// the TOC format and the cover footer.
								ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
								scorePoint.setDescription("Word.docx中，目录页应采用罗马数字编排页码，封面页不设页码");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前目录页未设置为罗马数字编排页码，或封面页设置了页码");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点3.2异常"+exc.Message);
							}
							{
								//3.3
								try{
									// A Dictionary rather than a JObject, so each item.Value is
									// already an int when it is handed to GetSectionProperties.
									Dictionary<string, int> paras = new Dictionary<string, int> { { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 } };
									Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                        {
                                            foreach (var item in paras)
                                            {
                                                // Nests the whole JObject of section properties
                                                // under each heading's text. values.Add would throw
                                                // on a repeated key, which the four distinct texts
                                                // avoid.
                                                values.Add(item.Key, GetPrs.GetSectionProperties(ref doc, item.Key, item.Value, new List<string> { "pgNumType_start" }, Common.MatchMode.Text));
                                            }
                                        };
									// The nested objects from the checker are what
									// CheckCustomProperties receives for 3.3. Only the start page
									// number is requested per section.
									ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
									scorePoint.setDescription("Word.docx中，正文应从第一部分内容开始连续编码，起始页码为1");
									scorePoint.setSolution("");
									scorePoint.setTotalScore(1.5);
									scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
									scorePoint.setWrongInfoTemplet("当前未将正文起始页码设为1");
									data.Add(scorePoint.getResult());
									totalScore += scorePoint.getUserScore();
									foreach (string str in scorePoint.getWrongInfo())
									{
										wrongInfo.Add(str);
									}
								}catch(Exception exc){
									wrongInfo.Add("评分点3.3异常"+exc.Message);
								}
							}
							//3.4
							try{
								Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
									{
										// Takes the default-type footer of the section that
										// contains the first body heading, using the same -1
										// argument as the other body-heading checks.
										DocumentFormat.OpenXml.Wordprocessing.Footer footer = Common.GetFooter(ref doc, "报到、会务组", -1, "default");
										if (footer != null)
										{
											// Skips footer paragraphs with no text and reads
											// alignment from the first one that has any. If there
											// is no footer or no such paragraph, values stays
											// empty.
											DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph = footer.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p1 => p1.InnerText.Length > 0).FirstOrDefault();
											if (paragraph != null)
											{
												// Unlike the GetPrs helpers, this one writes jc_val
												// into values through ref instead of returning an
												// object.
												Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "jc_val" }, ref values);
											}
										}
									}; 
								ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
								scorePoint.setDescription("Word.docx中，正文的页码应设置在页脚右侧位置");
								scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
								scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前未将正文页码设置在页脚右侧位置");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点3.4异常"+exc.Message);
							}
							//4.1
							try{
								// 4.1 and 4.2 read from the cover title paragraph, matched by text
								// with occurrence 1: font size here, East Asian font in 4.2. Their
								// templates show the property name and the user's value.
								ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京计算机大学", 1, new List<string> { "sz_val" }, Common.MatchMode.Text));
                                scorePoint.setDescription("Word.docx中，封面上的文字“北京计算机大学《学生成绩管理系统》需求评审会”的字号应设置为二号");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前封面文字的{key}为{userValue}");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.1异常"+exc.Message);
							}
							//4.2
							try{
								ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "北京计算机大学", 1, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text));
                                scorePoint.setDescription("Word.docx中，封面上的文字“北京计算机大学《学生成绩管理系统》需求评审会”的字体应设置为华文中宋");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前封面文字的{key}为{userValue}");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.2异常"+exc.Message);
							}
							//4.3
							try{
								Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Takes the first DrawingML drawing in the body whose text
                                    // contains the marker text. Its text box content, when
                                    // present, becomes the text value.
                                    DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Where(d => d.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                    if (drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Wordprocessing.TextBoxContent>().Any())
                                    {
                                        // First is safe here because the Any test in the condition
                                        // above has already confirmed that a TextBoxContent
                                        // exists.
                                        DocumentFormat.OpenXml.Wordprocessing.TextBoxContent content = drawing.Descendants<DocumentFormat.OpenXml.Wordprocessing.TextBoxContent>().First();
                                        values.Add("text", content.InnerText);
                                    }
                                    // Vertical detection reads the first wps bodyPr of that
                                    // drawing. Any vert value other than horz is normalised to
                                    // vertical-ideographic, so variants such as vert or eaVert
                                    // score the same.
                                    if (drawing != null)
                                    {
                                        //start to find whether contains vertical-ideographic
                                        if (drawing.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties>().Any() && drawing.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties>().First().Vertical != null && drawing.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties>().First().Vertical.Value != DocumentFormat.OpenXml.Drawing.TextVerticalValues.Horizontal)
                                        {
                                            values["vertical"] = "vertical-ideographic";
                                        }
                                    }
                                    else {
                                        // A VML text box is searched only when no drawing matches.
                                        // In this path only its style string decides the vertical
                                        // value, and no text value is recorded.
                                        DocumentFormat.OpenXml.Vml.TextBox textbox = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Vml.TextBox>().Where(t => t.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                        if (textbox != null && textbox.Style != null && textbox.Style.ToString().Contains("vertical-ideographic"))
                                        {
                                            values["vertical"] = "vertical-ideographic";
                                        }
                                    }
                                };
								ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
								scorePoint.setDescription("Word.docx中，封面上的文字“会议秩序册”应放置在一个文本框中，且设置为竖排文字");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.0);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前文本框中的文字设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.3异常"+exc.Message);
							}
							//4.4
							try{
								Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Repeats the lookup order of 4.3. The VML text box is tried
                                    // only when no drawing matches, even if the matched drawing
                                    // yields no font.
                                    DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Where(d => d.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph = null;
                                    if (drawing != null)
									{
										paragraph = drawing.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                        if (paragraph != null)
                                        {
											// Only the first run directly under the paragraph is
											// read. Elements skips runs nested inside other
											// containers, and a first run with no East Asian font
											// leaves the key unset even if later runs have one.
											DocumentFormat.OpenXml.Wordprocessing.Run run = paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>().FirstOrDefault();
                                            if (run != null && run.RunProperties != null)
                                            {
                                                DocumentFormat.OpenXml.Wordprocessing.RunProperties prs = run.RunProperties;
                                                if (prs.RunFonts != null && prs.RunFonts.EastAsia != null)
                                                {
                                                    values["rFonts_eastAsia"] = prs.RunFonts.EastAsia.ToString();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
									    // Same fallback as in 4.3: the first VML text box
									    // containing the marker, then the first paragraph inside
									    // it that also contains the marker.
									    DocumentFormat.OpenXml.Vml.TextBox textbox = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Vml.TextBox>().Where(t => t.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                        if (textbox != null)
                                        {
                                            paragraph = textbox.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                            if (paragraph != null)
                                            {
                                                DocumentFormat.OpenXml.Wordprocessing.Run run = paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>().FirstOrDefault();
                                                if (run != null && run.RunProperties != null)
                                                {
                                                    DocumentFormat.OpenXml.Wordprocessing.RunProperties prs = run.RunProperties;
                                                    if (prs.RunFonts != null && prs.RunFonts.EastAsia != null)
                                                    {
                                                        values["rFonts_eastAsia"] = prs.RunFonts.EastAsia.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                };
								// With the marker text missing from both kinds of box, the checker
								// adds nothing for this document, and CheckCustomProperties gets
								// an empty values object.
								ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
								scorePoint.setDescription("(Word.docx中，封面上的文字“会议秩序册”的字体应设置为华文中宋");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
								scorePoint.setWrongInfoTemplet("当前文字“会议秩序册”的{key}未设置为华文中宋");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.4异常"+exc.Message);
							}
							//4.5
							try{
								Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Same drawing-first lookup as 4.4, but reads the run's w:sz
                                    // instead of its fonts.
                                    DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Where(d => d.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph = null;
                                    if (drawing != null)
                                    {
                                        paragraph = drawing.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Contains("会议秩序册")).FirstOrDefault();
										if (paragraph != null)
										{
											DocumentFormat.OpenXml.Wordprocessing.Run run = paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>().FirstOrDefault();
											if (run != null && run.RunProperties != null)
											{
												DocumentFormat.OpenXml.Wordprocessing.RunProperties prs = run.RunProperties;
												if (prs.FontSize != null && prs.FontSize.Val != null)
												{
													// w:sz is stored in half-points. The raw string goes
													// through GetFontSizeVal before storage, so values
													// holds whatever form that method returns, not the
													// half-point number.
													values["sz_val"] = new SharedStrings().GetFontSizeVal(prs.FontSize.Val.ToString());
													return;
												}
											}
										}
									}
                                    else
                                    {
									    DocumentFormat.OpenXml.Vml.TextBox textbox = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Vml.TextBox>().Where(t => t.InnerText.Contains("会议秩序册")).FirstOrDefault();
                                        if (textbox != null)
                                        {
                                            paragraph = textbox.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Contains("会议秩序册")).FirstOrDefault();
										    if (paragraph != null)
										    {
											    DocumentFormat.OpenXml.Wordprocessing.Run run = paragraph.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>().FirstOrDefault();
											    if (run != null && run.RunProperties != null)
											    {
												    DocumentFormat.OpenXml.Wordprocessing.RunProperties prs = run.RunProperties;
												    if (prs.FontSize != null && prs.FontSize.Val != null)
												    {
													    values["sz_val"] = new SharedStrings().GetFontSizeVal(prs.FontSize.Val.ToString());
												    }
											    }
										    }
                                        }
                                    }
                                };
								// 4.5 reports through a template naming the property key, matching
								// 4.4's message style.
								ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
								scorePoint.setDescription("Word.docx中，封面上的文字“会议秩序册”的字号应设置为小一");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
								scorePoint.setWrongInfoTemplet("当前文字“会议秩序册”的{key}未设置为小一");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.5异常"+exc.Message);
							}
							//4.6
							try{
								// The three cover paragraphs from the sponsor line onward. 4.6 and
								// 4.7 share this list and differ only in the property they check.
								JObject paras = new JObject { { "主办单位", 1 }, { "协办单位", 1 }, { "二〇一三年三月", 1 } };
								ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "sz_val" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，封面上的“主办单位”及其之后的文字内容的字号应设置为四号");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”字号设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.6异常"+exc.Message);
							}
							//4.7
							try{
								JObject paras = new JObject { { "主办单位", 1 }, { "协办单位", 1 }, { "二〇一三年三月", 1 } };
								// Same paragraph set as 4.6, compared on the East Asian font
								// instead of size.
								ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，封面上的“主办单位”及其之后的文字内容的字体应设置为仿宋");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”字体设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点4.7异常"+exc.Message);
							}
							{
								//4.8
								try{
									JObject paras = new JObject { { "主办单位", 1 }, { "协办单位", 1 }, { "二〇一三年三月", 1 } };
									Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        int xPosition = 0;      //文本框横坐标 EMU
										int cx = 0;             //文本框宽度 EMU
										int sectWidth = 0;      //对应节的可用宽度 EMU  =  页面宽度  -  左边距  -  右边距
										// Same marker search as 4.3 to 4.5. Without a matching
										// DrawingML drawing, the box contributes no value and only
										// the paragraph alignments below are collected.
										DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Where(d => d.InnerText.Contains("会议秩序册")).FirstOrDefault();
										if (drawing != null)
										{
											//尝试判断是否水平居中
											DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition horizontalPosition = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().FirstOrDefault();
											DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent extent = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault();
											//获取节值
											DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "二〇一三年三月", 1, Common.MatchMode.Text);
											// Only a pgSz check guards this block; pgMar is
											// fetched with First, which throws when the section
											// has no pgMar. The catch below turns that into a 4.8
											// message.
											if (sectionProperties != null && sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.PageSize>().Any())
											{
												DocumentFormat.OpenXml.Wordprocessing.PageSize pageSize = sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.PageSize>().First();
												DocumentFormat.OpenXml.Wordprocessing.PageMargin pageMargin = sectionProperties.Elements<DocumentFormat.OpenXml.Wordprocessing.PageMargin>().First();
												// Converts twips to EMU, 635 EMU to a twip.
												// Example: 11906 − 1701 − 1701 = 8504 twips, 8504 ×
												// 635 = 5400040 EMU.
												sectWidth = (Int32.Parse(pageSize.Width.ToString()) - Int32.Parse(pageMargin.Left.ToString()) - Int32.Parse(pageMargin.Right.ToString())) * 635;//应为节内的可用尺寸

												if (horizontalPosition != null && horizontalPosition.PositionOffset != null)
												{
													// positionOffset is measured from the anchor named
													// by relativeFrom, and ToInt turns its text into an
													// EMU count.
													xPosition = horizontalPosition.PositionOffset.InnerText.ToInt();//EMU
												}
												if (extent != null && extent.Cx != null)
												{
													cx = extent.Cx.InnerText.ToInt();//EMU
												}
												if (horizontalPosition != null && horizontalPosition.HorizontalAlignment != null)
												{
													// An explicit align value is stored as written under
													// the marker key, and the centring tests below then
													// leave it untouched.
													values["会议秩序册"] = horizontalPosition.HorizontalAlignment.InnerText.ToString();
												}
												// Page-relative positioning measures the offset from
												// the page edge, so the whole page width replaces
												// the text width computed above.
												if (horizontalPosition != null && horizontalPosition.RelativeFrom != null && horizontalPosition.RelativeFrom.InnerText == "page")
												{
													//相对于页面定位时，以页面宽度判断文本框中心横向坐标
													sectWidth = Int32.Parse(pageSize.Width.ToString()) * 635;
													// The box counts as centred when twice its left
													// offset plus its width is within 1 cm (360000 EMU)
													// of the reference width. Example: offset 3300000,
													// cx 1000000 gives 7600000, which is within 360000
													// of 7560310 (11906 × 635). An explicit alignment stored above
													// always takes precedence over this test.
													if (values["会议秩序册"] == null && Math.Abs(xPosition * 2 + cx - sectWidth) < 360000)
													{
														values.Add("会议秩序册", "center");
													}
												}
												else if (horizontalPosition != null && horizontalPosition.RelativeFrom != null && horizontalPosition.RelativeFrom.InnerText != "page")
												{
													// For any relativeFrom other than page, the text
													// width is the reference. Example: sectWidth
													// 5400040, cx 1000000 and offset 2200000 give
													// 5400000, which is 40 off, so center is recorded.
													// With relativeFrom missing, neither branch runs and
													// only an explicit align counts.
													if (values["会议秩序册"] == null && Math.Abs(xPosition * 2 + cx - sectWidth) < 360000)
													{
														values.Add("会议秩序册", "center");
													}
												}
											}
										}
                                        //段落
                                        JObject seriesTitle = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string> { "jc_val" }, Common.MatchMode.Text);
								        // Copies each cover paragraph's alignment result under its
								        // own text key. These keys differ from the marker key, so
								        // the text box result is not overwritten.
								        foreach (var item in seriesTitle)
								        {
									        values[item.Key] = item.Value;
								        }
									};
									// One set of values holds both the box position and the
									// paragraph alignments, so all of them feed a single 0.5-point
									// result.
									ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
									scorePoint.setDescription("Word.docx中，应参照样例图将文本框和其下方的文字调整到页面合适的位置");
									scorePoint.setSolution("");
									scorePoint.setTotalScore(0.5);
									scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
									scorePoint.setWrongInfoTemplet("当前未将文本框和其下方字体调整到合适位置");
									data.Add(scorePoint.getResult());
									totalScore += scorePoint.getUserScore();
									foreach (string str in scorePoint.getWrongInfo())
									{
										wrongInfo.Add(str);
									}
								}catch(Exception exc){
									wrongInfo.Add("评分点4.8异常"+exc.Message);
								}
							}
							//5.1
							try{
								JObject paras = new JObject { { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 } };
								// Compares the style name of each of the four body headings,
								// matched by text with -1.
								ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "name_val" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，正文中的标题“一、报到、会务组”、“二、会议须知”、“三、会议安排”、“四、专家及会议代表名单”应设置为一级标题");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.0);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”标题样式设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点5.1异常"+exc.Message);
							}
							{
								//5.2
								try{
									// A Dictionary again, so item.Value is an int for
									// GetParagraphStyleProperties.
									Dictionary<string, int> paras = new Dictionary<string, int> { { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 } };
									Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        //spacing_line
                                        foreach (var item in paras)
										{
											JObject tmp = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string> { "spacing_line", "spacing_lineRule" });
											// A heading passes when its line value is 1 with rule
											// auto, or when both attributes are absent. A lone
											// attribute or any other pair fails. Example: the
											// first two headings pass and the third has rule
											// exact, so spacing_line becomes false and the loop
											// returns without reading the fourth.
											if (tmp["spacing_line"] != null && tmp["spacing_lineRule"] != null && tmp["spacing_line"].ToString() == "1" && tmp["spacing_lineRule"].ToString() == "auto")
											{
												// All four headings write the same key, so true
												// survives only if no heading sets it to false.
												values["spacing_line"] = true;
											}
											else if (tmp["spacing_line"] == null && tmp["spacing_lineRule"] == null)//默认处理应为单倍行距
											{
												values["spacing_line"] = true;
											}
											else
											{
												values["spacing_line"] = false;
												return;
											}
										}
									};
									ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
									scorePoint.setDescription("Word.docx中，正文中的标题“一、报到、会务组”、“二、会议须知”、“三、会议安排”、“四、会议代表名单”行距应设置为单倍行距，缩进应设置为悬挂两字符");
									scorePoint.setSolution("");
									scorePoint.setTotalScore(1.0);
									scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
									scorePoint.setWrongInfoTemplet("当前段落“{key}”的行距设置错误");
									data.Add(scorePoint.getResult());
									totalScore += scorePoint.getUserScore();
									foreach (string str in scorePoint.getWrongInfo())
									{
										wrongInfo.Add(str);
									}
								}catch(Exception exc){
									wrongInfo.Add("评分点5.2异常"+exc.Message);
								}
							}
							//5.3
							try{
								JObject paras = new JObject { { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 } };
								// Compares the auto-spacing flags for space before and after on
								// each body heading.
								ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_beforeAutospacing", "spacing_afterAutospacing" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，正文中的标题“一、报到、会务组”、“二、会议须知”、“三、会议安排”、“四、专家及会议代表名单”的段前段后间距应设置自动");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的段前段后间距设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点5.3异常"+exc.Message);
							}
							//5.4
							try{
								JObject paras = new JObject { { "报到、会务组", -1 }, { "会议须知", -1 }, { "会议安排", -1 }, { "专家及会议代表名单", -1 } };
								// Adds the paragraph text to the numbering start, format and level
								// text, so each heading's text must also equal the answer's.
								ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "start_val", "numFmt_val", "lvlText_val", "text" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，正文中的标题“一、报到、会务组”、“二、会议须知”、“三、会议安排”、“四、专家及会议代表名单”的手动编号应替换为自动编号，编号格式为“一、二、……”");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(1.0);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的编号设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点5.4异常"+exc.Message);
							}
							//6.1
							try{
                                // Twelve opening texts of body paragraphs in parts one and two.
                                // 6.3 to 6.6 use these twelve plus the closing sentence, so those
                                // four checks cover one more paragraph.
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 } };
								ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的字体应设置为宋体");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的字体设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.1异常"+exc.Message);
							}
							//6.2
							try{
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 } };
								// Same twelve paragraphs as 6.1, compared on font size.
								ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "sz_val" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的字号应设置为五号");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的字号设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.2异常"+exc.Message);
							}
							//6.3
							try{
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 }, { "会后，请各参会代表把会议资料送返会务组。", 1 } };
								// Line value and line rule are compared together for each of the
								// thirteen paragraphs.
								ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的行距应设置为固定值，16磅");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的行距设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.3异常"+exc.Message);
							}
							//6.4
							try{
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 }, { "会后，请各参会代表把会议资料送返会务组。", 1 } };
								// Left and right indents are compared as character counts, not as
								// twip values.
								ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "ind_leftChars", "ind_rightChars" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的左、右各缩进两字符");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的左、右缩进设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.4异常"+exc.Message);
							}
							//6.5
							try{
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 }, { "会后，请各参会代表把会议资料送返会务组。", 1 } };
								// Compares the first-line indent in character units for the same
								// thirteen paragraphs.
								ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的首行缩进两字符");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的首行缩进设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.5异常"+exc.Message);
							}
							//6.6
							try{
                                JObject paras = new JObject { { "报到时间", 1 }, { "报到地点", 1 }, { "会务联系", 1 }, { "招待所前台", 1 }, { "张三 手机", 1 }, { "李四 手机", 1 }, { "本次会议和住宿地点", 1 }, { "各位入住房间后", 1 }, { "请遵守宾馆的规章制度", 1 }, { "会议室内请勿吸烟", 1 }, { "会议期间如有任何需求请与会务人员联系", 1 }, { "参会代表签到时", 1 }, { "会后，请各参会代表把会议资料送返会务组。", 1 } };
								// Compares each paragraph's justification value against the
								// answer's.
								ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "jc_val" }, Common.MatchMode.Text));
								scorePoint.setDescription("Word.docx中，第一部分(“一、报到、会务组”)和第二部分(“二、会议须知”)中的正文内容的对齐方式设置为左对齐");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前段落“{key}”的对齐方式设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点6.6异常"+exc.Message);
							}
							//7.1
							try{
								// Compares every cell's text in table 1 with the answer's. The
								// template places the helper's key after the table number in each
								// message.
								ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckAllTableCellText(ref user_doc, ref answer_doc, 1));
							scorePoint.setDescription("Word.docx中，第三部分中应存在会议安排表且包含对应的内容");
								scorePoint.setSolution("");
								scorePoint.setTotalScore(1.5);
								scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前表1第{key}单元格内容设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点7.1异常"+exc.Message);
							}
							//7.2
							try{
								string[] areaArr1 = { "R2C2:R9C2", "R2C4:R9C4" };
                                // Each range covers rows 2 to 9 of one column (columns 2 and 4).
                                // The vMerge attributes in those cells must equal the answer's.
                                ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "vMerge_val", "vMerge" }, CheckPrs.Mode.EQUAL, areaArr1));
								scorePoint.setDescription("Word.docx中，应参照素材图片“表1.jpg”合并单元格");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前第{key}单元格合并设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点7.2异常"+exc.Message);
							}
							//7.3
							try{
								// Numbering properties of the serial-number cells. 7.4 passes the
								// same selection arguments, so alignment is read from the same
								// cells.
								ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 1, 9, 1, new List<string> { "numFmt_val", "start_val", "lvlText_val" }));
								scorePoint.setDescription("Word.docx中，表格的序号应设置为自动排序");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前第{key}单元格序号设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点7.3异常"+exc.Message);
							}
							//7.4
							try{
								// Same cell selection as 7.3, compared on justification alone.
								ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 1, 9, 1, new List<string> { "jc_val" }));
								scorePoint.setDescription("Word.docx中，表格的序号应设置为居中对齐");
                                scorePoint.setSolution("");
								scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								scorePoint.setWrongInfoTemplet("当前第{key}单元格对齐方式设置错误");
								data.Add(scorePoint.getResult());
								totalScore += scorePoint.getUserScore();
								foreach (string str in scorePoint.getWrongInfo())
								{
									wrongInfo.Add(str);
								}
							}catch(Exception exc){
								wrongInfo.Add("评分点7.4异常"+exc.Message);
							}
							//7.5
                            try
                            {
                                // Reads the East Asian font of the cells selected by these
                                // arguments, where 7.3 and 7.4 pass different numbers for the same
                                // table.
                                ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 1, 4, new List<string> { "rFonts_eastAsia" }));
                                scorePoint.setDescription("Word.docx中，表格的表格标题行字体应设置为黑体");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格字体设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点7.5异常"+exc.Message);
                            }
                            //8.1
                            try
                            {
                                // Same full-text comparison as 7.1, applied to table 2.
                                ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckAllTableCellText(ref user_doc, ref answer_doc, 2));
                                scorePoint.setDescription("Word.docx中，第四部分中应存在专家及会议代表名单且包含对应的内容");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(1.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前表2第{key}单元格内容设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.1异常"+exc.Message);
                            }
                            //8.2
                            try
                            {
                                // Records true under a row label only when that row's first cell
                                // spans at least five grid columns. A narrower span or a missing
                                // gridSpan leaves the key absent rather than false. Example:
                                // gridSpan 5 sets the row-2 key; gridSpan 4 adds nothing.
                                Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    //第2行，第11行
                                    JObject cellFinalProperties = GetPrs.GetTableCellProperties(ref doc, 2, 2, 1, new List<string> { "gridSpan_val" });
                                    // Int32.Parse throws on a non-numeric span value, and the
                                    // catch below turns that into a message for 8.2.
                                    if (cellFinalProperties["gridSpan_val"] != null && Int32.Parse(cellFinalProperties["gridSpan_val"].ToString()) >= 5)
                                    { 
                                        values["第2行"] = true;
                                    }
                                    cellFinalProperties = GetPrs.GetTableCellProperties(ref doc, 2, 11, 1, new List<string> { "gridSpan_val" });
                                    if (cellFinalProperties["gridSpan_val"] != null && Int32.Parse(cellFinalProperties["gridSpan_val"].ToString()) >= 5)
                                    {
                                        values["第11行"] = true;
                                    }
                                };
                                ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
                                scorePoint.setDescription("Word.docx中，应参照素材图片“表2.jpg”合并单元格");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前表2第{key}单元格合并设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.2异常"+exc.Message);
                            }
                            //8.3
                            try
                            {
                                // Numbering format and start value of the serial cells in table 2.
                                // 8.4 passes the same selection arguments for alignment.
                                ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 2, 3, 1, 20, 1, new List<string> { "numFmt_val", "start_val" }));
                                scorePoint.setDescription("Word.docx中，表格的序号应设置为自动排序");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格序号设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.3异常"+exc.Message);
                            }
                            //8.4
                            try
                            {
                                ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 2, 3, 1, 20, 1, new List<string> { "jc_val" }));
                                scorePoint.setDescription("Word.docx中，表格的序号应设置为居中对齐");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格对齐方式错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.4异常"+exc.Message);
                            }
                            //8.5
                            try
                            {
                                // HASVALUES mode with the shading value, colour and fill of the
                                // first cells in rows 2 and 11, the same two rows that 8.2 and 8.6
                                // address.
                                ScorePoint scorePoint = new ScorePoint("8.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 2, new List<string> { "shd_val", "shd_color", "shd_fill" }, CheckPrs.Mode.HASVALUES, new string[] { "R2C1", "R11C1" }));
                                scorePoint.setDescription("Word.docx中，应为“专家组”和“与会代表”所在行的单元格填充颜色");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.8);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格未填充颜色");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.5异常"+exc.Message);
                            }
                            {
								//8.6
                                try
                                {
                                Func checker = (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Uses the same table number 2 that 8.1 to 8.5 pass to their
                                    // helpers. A null table leaves values empty.
                                    DocumentFormat.OpenXml.Wordprocessing.Table table = Common.GetTable(ref doc, 2);
                                    if (table != null)
                                    {
                                        //表行 高度
                                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.TableRow> rows = table.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRow>();
										// Descendants also returns rows of nested tables, so
										// ElementAt(1) and ElementAt(10) are the 2nd and 11th rows
										// in document order. ElementAt throws when there are fewer
										// rows, and the catch reports that.
										DocumentFormat.OpenXml.Wordprocessing.TableRow row = rows.ElementAt(1);
                                        if (row != null && row.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRowHeight>().Any())
                                        {
                                            // The trHeight value is in twips, and 567 twips is
                                            // about 1 cm (1440 per inch over 2.54), so this gives
                                            // centimetres. Example: 680 gives about 1.2 and
                                            // records true; exactly 567 gives 1.0, which is not
                                            // above 1.0, so the key stays absent.
                                            double rowHeight = double.Parse(row.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRowHeight>().FirstOrDefault().Val?.ToString()) / 567;
                                            if (rowHeight > 1.0)
                                            {
                                                // Keys 2 and 11 are row numbers, matching the rows
                                                // merged in 8.2 and shaded in 8.5.
                                                values.Add("2", true);
                                            }
                                        }
										row = rows.ElementAt(10);
                                        if (row != null && row.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRowHeight>().Any())
                                        {
											double rowHeight = double.Parse(row.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRowHeight>().FirstOrDefault().Val?.ToString()) / 567;
											if (rowHeight > 1.0)
											{
												values.Add("11", true);
											}
                                        }
                                    }
                                };
                                ScorePoint scorePoint = new ScorePoint("8.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checker));
                                scorePoint.setDescription("Word.docx中，应适当调整表格的行高(其中样例中彩色填充的行要求大于1厘米)");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格行高设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                                }
                                catch (Exception exc)
                                {
                                    wrongInfo.Add("评分点8.6异常"+exc.Message);
                                }
                            }
							//8.7
                            try
                            {
                                // Uses table 2 with 5 as the last numeric argument, where 8.3 and
                                // 8.4 pass 1, so more cells of each selected row are compared.
                                ScorePoint scorePoint = new ScorePoint("8.7", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 2, 1, 1, 20, 5, new List<string> { "jc_val" }));
                                scorePoint.setDescription("Word.docx中，表格的所有列内容应设置为水平居中");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格对齐方式设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.7异常"+exc.Message);
                            }
							//8.8
                            try
                            {
                                // Header-row font of table 2, selected with the same trailing 5 as
                                // 8.7.
                                ScorePoint scorePoint = new ScorePoint("8.8", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 2, 1, 1, 1, 5, new List<string> { "rFonts_eastAsia" }));
                                scorePoint.setDescription("Word.docx中，表格的表格标题行字体应设置为黑体");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前第{key}单元格的字体未设置为“黑体”");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点8.8异常"+exc.Message);
                            }
							//9.1
                            try
                            {
                                // Looks for a field code of the Toc kind, occurrence 1, and
                                // carries the largest single weight in the method, 1.8.
                                ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "Toc", 1));
                                scorePoint.setDescription("Word.docx中，目录页中应存在自动更新的文档目录");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(1.8);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前目录设置错误");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点9.1异常"+exc.Message);
                            }
                            //9.2
                            try
                            {
                                // Selects by the first body heading's text with occurrence 1,
                                // where the body-heading checks pass -1 for the same text.
                                ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "报到、会务组", 1, new List<string> { "sz_val" }, Common.MatchMode.Text));
                                scorePoint.setDescription("Word.docx中，目录内容的字号应设置为四号");
                                scorePoint.setSolution("");
                                scorePoint.setTotalScore(0.5);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("当前目录内容字号为{userValue}");
                                data.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (string str in scorePoint.getWrongInfo())
                                {
                                    wrongInfo.Add(str);
                                }
                            }
                            catch (Exception exc)
                            {
								wrongInfo.Add("评分点9.2异常"+exc.Message);
							}
							// Closed inside the branch that opened it, after the last point, so no
							// checker still needs the answer document.
							Common.Close(ref answer_doc);
						}
					// Runs whether or not the answer document opened, so the user document is
					// released on both paths.
					Common.Close(ref user_doc);
                }

                // Optional keys are added only when non-empty, so a caller must treat a missing
                // data, OpenDocErrors or WrongInfo key as empty.
                if (data.Any())
                {
                    result.Add("data", data);
                }
                //检查openDocErrors,如果不为空，将其加入result
                if (openDocErrors.Any())
                {
                    result.Add("OpenDocErrors", openDocErrors);
                }
                if (wrongInfo.Any())
                {
                    result.Add("WrongInfo", wrongInfo);
                }
                // Count is the length of data, not the 42 defined points, so it is lower when
                // points threw. Score is the double sum of user scores, and Style is a constant
                // string.
                result.Add("Count", data.Count);
                result.Add("Score", totalScore);
                result.Add("Style", "Table");
                return result;
            }
        }
    }
}
