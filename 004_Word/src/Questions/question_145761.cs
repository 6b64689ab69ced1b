/*
 * Grades one Word exercise by opening a submitted document and an answer document, then running a
 * fixed series of scoring points that each pull the same properties out of both and compare them.
 * Every point builds a ScorePoint from a CheckPrs result, sets its description, maximum score,
 * marking mode and wrong-answer template, then adds its JSON result to data, its earned score to
 * totalScore and its messages to wrongInfo. Each point sits in its own try/catch, so an exception
 * only adds an error message for that point and the later points still run. Several points pass a
 * lambda that fills a JObject of values from a given document; PageNumCheck is used the same way.
 * Both documents are closed before the summary JObject is assembled from the shared fields and
 * returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing;

using System.Linq;
using System.Collections.Generic;
using Json = Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using Dw = DocumentFormat.OpenXml.Drawing;
using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;

using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using V = DocumentFormat.OpenXml.Vml;
using O = DocumentFormat.OpenXml.Vml.Office;
using W = DocumentFormat.OpenXml.Vml.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using W14 = DocumentFormat.OpenXml.Office2010.Word;
using W15 = DocumentFormat.OpenXml.Office2013.Word;
using W16 = DocumentFormat.OpenXml.Office2016.Word;
using a14 = DocumentFormat.OpenXml.Office2010.Drawing;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using Word.Utils;


namespace Word.Questions
{
	/// <summary>
	/// Holds the grading state for one exercise; Check reads and writes the fields below, so they
	/// carry totals and messages across all scoring points of a run.
	/// </summary>
	class question_145761
	{
		/// <summary>
		/// Running sum of every point's getUserScore(); reported as "Score" in the result.
		/// </summary>
		private double totalScore = 0;
		/// <summary>
		/// File names passed to Common.Open together with the directory paths given to Check.
		/// </summary>
		private const string user_file = "Word.docx";
		private const string answer_file = "Word.docx";
		/// <summary>
		/// Summary object built at the end of Check from the arrays below plus count, score and
		/// style.
		/// </summary>
		JObject result = new JObject();
		/// <summary>
		/// One entry per scoring point that got as far as getResult(); its length becomes "Count".
		/// </summary>
		JArray data = new JArray();
		/// <summary>
		/// Filled through the ref parameter of Common.Open when a document cannot be opened.
		/// </summary>
		JArray openDocErrors = new JArray();
		/// <summary>
		/// Collects each point's wrong-answer messages and, for a point that throws, a message with
		/// the point number and the exception text.
		/// </summary>
		JArray wrongInfo = new JArray();

		/// <summary>
		/// Returns a fixed status string; it does not depend on any input or state.
		/// </summary>
		public string Availability()
		{
			return "available";
		}
		/// <summary>
		/// Kept as fields so Common.Open can assign them through ref, the CheckPrs helpers can read
		/// them by ref, and Common.Close can release them at the end of Check.
		/// </summary>
		DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
		DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;
		/// <param name="user_file_path">the path of user's answer file</param>
		/// <param name="source_file_path">the path of original file</param>
		/// <param name="answer_file_path">the path of standard answer file</param>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{

			// The answer document is only opened, and the points only run, when the user document
			// opens; otherwise Check falls through to building a result with no data.
			if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
			{
				// Both documents must open before any scoring point runs; a failure here skips
				// every point but still closes the user document.
				if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
				{

					// Point 2.1: compares the first section's line-numbering attributes; matching
					// the answer counts as removing line numbers.
					try
					{
						// Index 1 selects the section, and the listed keys name the attributes
						// compared in EQUAL mode.
						ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
							new List<string> { "lnNumType_countBy", "lnNumType_restart" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，应取消文档中的行号显示";
						scorePoint.TotalScore = 0.6;
						// With this mode the point is all-or-nothing and only the first
						// mismatching property is reported.
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
						scorePoint.WrongInfoTemplate = "当前未取消文档中的行号显示";
						// This three-step tail repeats in every point: store the result, add the
						// earned score, then copy each wrong-answer message into the shared array.
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点2.1异常!({e.Message})"); }
					try
					{
						// Point 2.2: page width and height of section 1 must both match the
						// answer.
						ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
							new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，纸张大小应设置为A4";
						scorePoint.TotalScore = 0.6;
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
						scorePoint.WrongInfoTemplate = "当前纸张大小未设置为A4";
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点2.2异常!({e.Message})"); }
					try
					{
						// Point 2.3: top and bottom margins of section 1; this mode reports every
						// mismatching margin, which is why the template carries a {key}
						// placeholder.
						ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
							new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，上、下页边距均应设置为2.7厘米";
						scorePoint.TotalScore = 0.6;
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
						scorePoint.WrongInfoTemplate = "当前{key}设置错误";
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点2.3异常!({e.Message})"); }
					try
					{
						// Point 2.4: left and right margins, reported the same way as 2.3.
						ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
							new List<string> { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，左、右页边距均应设置为2.8厘米";
						scorePoint.TotalScore = 0.6;
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
						scorePoint.WrongInfoTemplate = "当前{key}设置错误";
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点2.4异常!({e.Message})"); }
					try
					{
						// Point 2.5: header and footer distances, reported the same way as 2.3.
						ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1,
							new List<string> { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，页眉和页脚距离边界均应为1.6厘米";
						scorePoint.TotalScore = 0.6;
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
						scorePoint.WrongInfoTemplate = "当前{key}设置错误";
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点2.5异常!({e.Message})"); }


					// Point 3.1 checks text that must exist after revisions are resolved, so each
					// key is matched as a regular expression (MatchMode.Regex).
					try
					{
						// Keys are regex patterns, each mapped to 1: "[^密]" needs a following
						// character other than 密, "$" anchors the match at the end of the text,
						// and "[^P]" needs a preceding character other than P.
						JObject sampleParas_3_1 = new JObject
						{
							["鲜为人知的秘密[^密]"] = 1,
							["Johannes Vermeer"] = 1,
							["David Hockney"] = 1,
							["1比维米尔"] = 1,
							["2比维米尔"] = 1,
							["Michelangelo Merisi da Caravaggio"] = 1,
							["[^P]perspicio"] = 1,
							["通常只有2张A4纸大小"] = 1,
							["亨利8世宫廷"] = 1,
							["二本放在书架上的图书完全具有不同的焦点$"] = 1
						};
						// Unlike the earlier points, this one sets its options through an object
						// initializer; the effect matches setting the properties afterwards.
						ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckParagraphsExists(ref user_doc, ref answer_doc, sampleParas_3_1, Common.MatchMode.Regex))
						{
							Description = "“Word.docx”中，应接受审阅者文晓雨对文档的所有修订，拒绝审阅者李东阳对文档的所有修订",
							TotalScore = 1.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未接受审阅者文晓雨对文档的所有修订，或未拒绝审阅者李东阳对文档的所有修订"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点3.1异常!({e.Message})"); }

					try
					{
						// Point 4.1: compares the core "creator" property between the two
						// documents.
						ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc,
							new List<string> { "creator" }, CheckPrs.Mode.EQUAL));
						scorePoint.Description = "“Word.docx”中，应为文档添加摘要属性，作者为“林凤生”";
						scorePoint.TotalScore = 0.9;
						scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
						scorePoint.WrongInfoTemplate = "当前文档的作者未设置为“林凤生”";
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点4.1异常!({e.Message})"); }


					try
					{
						// Point 4.2: compares the custom document property named 机密; 4.3 does the
						// same for 分类.
						ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc,
							"机密", CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应为文档添加自定义属性，名称为“机密”，类型为“是或否”，取值为“否”",
							TotalScore = 0.9,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前自定义属性“机密”的取值设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点4.2异常!({e.Message})"); }
					try
					{
						ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc,
							"分类", CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应为文档添加自定义属性，名称为“分类”，类型为“文本”，取值为“艺术史”",
							TotalScore = 0.9,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前自定义属性“分类”的取值设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点4.3异常!({e.Message})"); }

					try
					{
						// Point 5.1: compares blank-character results from CheckBlankCount for
						// both documents.
						ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, false, true))
						{
							Description = "“Word.docx”中，应删除文档中的所有全角空格",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未删除文档中的所有全角空格"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点5.1异常!({e.Message})"); }
					try
					{
						// Point 5.2: compares blank-line counts from CheckBlankLineCounts in EQUAL
						// mode.
						ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应删除文档中的所有空行",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未删除文档中的所有空行"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点5.2异常!({e.Message})"); }


					try
					{
						// The getter is C# source text in one string with no line breaks, so it
						// relies on its own semicolons and braces; it uses doc and values without
						// declaring them. It walks every DocProperties in the body and stops at
						// the first one that either has Hidden set (recorded as docPr_hidden) or
						// has a name containing "图片 9" (recorded as docPr_name), so at most one
						// key is recorded.
						string getter = "IEnumerable<Wp.DocProperties> docPropertiesCollecttion = doc.MainDocumentPart.Document.Body.Descendants<Wp.DocProperties>();"
							+ "foreach (var dP in docPropertiesCollecttion){"
							+ "  if (dP.Hidden != null){ values.Add(\"docPr_hidden\", dP.Hidden.ToString()); break;}"
							+ "else if (dP.Name != null && dP.Name.ToString().Contains(\"图片 9\")) { values.Add(\"docPr_name\", dP.Name.ToString()); break;}} ";
						// The using directive is passed separately because the getter text refers
						// to the Wp alias.
						ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;",
							getter, null, CheckPrs.Mode.EQUAL));
						// This point configures itself through setter methods instead of an
						// initializer.
						scorePoint.setDescription("“Word.docx”中，应检查文档并删除不可见内容");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前未删除文档中的不可见内容");
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点5.3异常!({e.Message})"); }


					try
					{
						// Point 6.1: the lambda sets values["Cover"] to true only when a matching
						// cover is found; otherwise it leaves values empty. Only the first
						// SdtBlock directly under the body is examined.
						ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {
							
							
							DocumentFormat.OpenXml.Wordprocessing.Body? body = doc.MainDocumentPart.Document.Body;
							DocumentFormat.OpenXml.Wordprocessing.SdtBlock? sdtBlock = body?.Elements<DocumentFormat.OpenXml.Wordprocessing.SdtBlock>().FirstOrDefault();

							// The block must hold a DocPartGallery, and the first one's value must
							// equal "Cover Pages".
							if (sdtBlock != null && sdtBlock.Descendants<DocumentFormat.OpenXml.Wordprocessing.DocPartGallery>().Any())
							{
								if ((sdtBlock.Descendants<DocumentFormat.OpenXml.Wordprocessing.DocPartGallery>().First().Val)?.ToString() == "Cover Pages")
								{
									// DrawingML path: picks the first drawing whose first
									// DocProperties name contains "矩形" and that has a gradient
									// stop list.
									var drawing = sdtBlock.Descendants<Drawing>().Where(d => d.Descendants<Wp.DocProperties>().Any() && d.Descendants<Wp.DocProperties>().FirstOrDefault().Name.Value.Contains("矩形") && d.Descendants<Dw.GradientStopList>().Any()).FirstOrDefault();
									if (drawing != null)
									{
										// The values of all LuminanceModulation and of all
										// LuminanceOffset elements are joined in document order,
										// each followed by "_". For example, two modulations of
										// 20000 and 60000 give "20000_60000_", which is then
										// compared with a fixed string.
										string temp1 = "";
										string temp2 = "";
										var temp1s = drawing.Descendants<Dw.LuminanceModulation>();
										var temp2s = drawing.Descendants<Dw.LuminanceOffset>();
										foreach (var lm in temp1s)
										{
											temp1 += lm.Val?.ToString() + "_";
										}
										foreach (var lo in temp2s)
										{
											temp2 += lo.Val?.ToString() + "_";
										}
										if (temp1 == "20000_60000_" && temp2 == "80000_40000_")
											values["Cover"] = true;
									}
									else
									{
										// VML path, tried only when no such drawing exists: the
										// first v:rect whose style text contains ";width:581.4".
										V.Rectangle? r = sdtBlock.Descendants<V.Rectangle>().Where(r => r.Style.InnerText.Contains(";width:581.4")).FirstOrDefault();
										if (r != null)
										{
											V.Fill? fill = r.Elements<V.Fill>().FirstOrDefault();
											// Its first v:fill must be of type gradientRadial and
											// have a color2 string equal to the exact fixed text,
											// including the bracketed part.
											if (fill != null && fill.Type != null && fill.Type.InnerText == "gradientRadial" && fill.Color2 != null && fill.Color2.InnerText == "#95b3d7 [1940]" )
											{
												values["Cover"] = true;
											}
										}

									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						scorePoint.setDescription("“Word.docx”中，应为文档插入“奥斯汀”型封面");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前未插入“奥斯汀”型封面");
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点6.1异常{e.Message}"); }
					try
					{
						// Points 6.2 and 6.3 call the same content-control helper and differ only
						// in the text argument, 标题 or 副标题.
						ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "标题"))
						{
							Description = "“Word.docx”中，标题占位符中的内容应为“鲜为人知的秘密”",
							TotalScore = 0.6,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前封面的标题内容未设置为“鲜为人知的秘密”"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点6.2异常!({e.Message})"); }
					try
					{
						ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "副标题"))
						{
							Description = "“Word.docx”中，副标题占位符中的内容应为“光学器材······西方绘画史。”",
							TotalScore = 0.6,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前封面的副标题内容未设置为“光学器材如何助力西方写实绘画”"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点6.3异常!({e.Message})"); }

					try
					{
						// Point 7.1 passes regex patterns: "^a." matches a name that starts with
						// "a" followed by any one character, and "^b." does the same for "b".
						ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckStyleCounts(ref user_doc, ref answer_doc, new List<string> { "^a.", "^b." }, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应删除文档中所有以“a”和“b”开头的样式",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未删除所有以“a”和“b”开头的样式"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.1异常!({e.Message})"); }
					try
					{
						// Point 7.2: the assignment replaces the whole values object with the
						// settings result for styleLockQFSet. Because values is passed by ref, the
						// caller sees the new object, and the attributes added next go into it.
						ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {
							values = GetPrs.GetSettings(ref doc, new List<string>() { "styleLockQFSet"}); 
							// Reads the document-default paragraph properties from the styles
							// part.
							DocumentFormat.OpenXml.Wordprocessing.ParagraphPropertiesDefault? m = doc.MainDocumentPart.StyleDefinitionsPart.Styles.DocDefaults.ParagraphPropertiesDefault;
							if (m != null) {
								// Copies the attributes of the default paragraph properties into
								// values under keys such as pPr_spacing_after.
								Common.GetChildAttributes(m, new List<string>(), ref values, 1);
							}
							// The JObject indexer returns null for a missing key, so this guard
							// skips documents with no default after-spacing.
							if(values["pPr_spacing_after"]!=null)
                            {
								// Either of the two accepted spacings becomes the same value true,
								// so documents that use different accepted spacings still compare
								// equal. Any other spacing keeps its raw string.
								if(values["pPr_spacing_after"].ToString() == "384" || values["pPr_spacing_after"].ToString() == "160")
									values["pPr_spacing_after"] = true;
							}

						}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应为文档应用名为“线条（时尚）”的样式集，并阻止快速样式集切换",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未设置文档的样式集为“线条（时尚）”,或者未设置阻止快速样式集切换"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.2异常!({e.Message})"); }
					try
					{
						// Points 7.3 to 7.6 each compare one property of the "heading 1" style:
						// East Asian font, color, bottom border color and keep-with-next.
						ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
							"heading 1", new List<string> { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，标题1样式的字体应设置为黑体",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
							WrongInfoTemplate = "当前样式“标题1”{key}设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.3异常!({e.Message})"); }
					try
					{
						ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
							"heading 1", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，标题1样式的字体颜色应设置为标准蓝色",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
							WrongInfoTemplate = "当前样式“标题1”{key}设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.4异常!({e.Message})"); }

					try
					{
						ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
							"heading 1", new List<string> { "pPr_pBdr_bottom_color" }, true, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，标题1样式文本下方的边框线颜色应为标准蓝色",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
							WrongInfoTemplate = "当前样式“标题1”【下框线颜色】设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.5异常!({e.Message})"); }

					try
					{
						ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc,
							"heading 1", new List<string> { "keepNext" }, true, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，标题1样式应设置为与下段同页",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
							WrongInfoTemplate = "当前样式“标题1”未设置{key}"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.6异常!({e.Message})"); }



					try
					{
						// Point 7.7: each key is a text fragment that locates a paragraph
						// (MatchMode.Text), and name_val, the applied style, is compared.
						JObject sampleParas_7_7 = new JObject
						{
							["透视法催生"] = 1,
							["破解"] = 1,
							["的新发现"] = 1,
							["法里科论题"] = 1,
							["画家的光学"] = 1,
							["画作的艺术"] = 1
						};
						ScorePoint scorePoint = new ScorePoint("7.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, sampleParas_7_7,
							new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应为字体颜色为红色的6个段落应用“标题1”样式",
							TotalScore = 0.8,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前段落“{key}”未应用“标题1”样式"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点7.7异常!({e.Message})"); }

					try
					{
						ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {

							// i starts at 1 and moves only for pictures whose aspect ratio is
							// locked. The break after the tenth locked picture means keys "1" to
							// "10" are filled. Unlocked pictures are skipped
							// without taking a number.
							IEnumerable<Word.Utils.MyDrawing> allDrawings = Word.Utils.MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
							int i = 1;
							foreach (var item in allDrawings)
							{
								// The lock is read from the first graphicFrameLocks element, and
								// only the exact string "1" counts as locked.
								if (item.Element("graphicFrameLocks", 1).Value("noChangeAspect") == "1")
								{
									// Stores the drawing's width under the current number. For
									// example, if the third picture is unlocked, the fourth one is
									// stored under "3".
									values[i.ToString()] = item.Width;
									++i;
								}

								if (i == 11)
									break;
							}
						},
						CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，图1到图10的图片应保持纵横比不变，宽度均调整为10厘米",
							TotalScore = 1.3,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前第{key}张图片未保持纵横比不变,调整宽度为10厘米"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点8.1异常!({e.Message})"); }
					try
					{
						// Point 8.2: numbers the drawings found inside a paragraph, from "1", and
						// stores that paragraph's justification and keep-with-next under the
						// number.
						ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {

							IEnumerable<Word.Utils.MyDrawing> allDrawings = Word.Utils.MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("图片"));
							// Starts at 0 and is incremented before use, so the first drawing
							// inside a paragraph is stored under "1". A drawing with no paragraph
							// ancestor takes no number.
							int i = 0;
							foreach (var item in allDrawings)
							{
								var paragraph = item.OpenXmlElement.Ancestors<Paragraph>().FirstOrDefault();
								if (paragraph != null)
								{
									i++;
									values[i.ToString()] = Common.GetParagraphStyleProperties(paragraph, new List<string> { "jc_val", "keepNext" });
								}
								// Stops once ten drawings have been recorded.
								if (i == 10)
									break;
							}

						}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，图1到图10的图片应设置为居中对齐且与下段同页",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前图{key}未设置居中对齐且与下段同页"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点8.2异常!({e.Message})"); }
					try
					{
						// Point 8.3: caption paragraphs located by these fragments must match the
						// answer in both style name and justification.
						JObject sampleParas_8_3 = new JObject
						{
							["著作《透视学》中的木刻插图"] = 1,
							["这个取景器"] = 1,
							["作品《绣花女工"] = 1,
							["作品《大使"] = 1,
							["名画《天使"] = 1,
							["名画《哀马墟的晚餐"] = 1,
							["的《夫妻像"] = 1,
							["画中的白色线条"] = 1,
							["中二本放在"] = 1,
							["借助光学器具来确定"] = 1
						};
						ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, sampleParas_8_3,
							new List<string>() { "name_val", "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应为所有图片下方的绿色文本应用题注样式，并居中对齐",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前图片下方的绿色文本“{key}”未应用“题注”样式，并居中对齐"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点8.3异常!({e.Message})"); }



					try
					{
						ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								// Point 9.1: collects the text of each endnote as a key mapped to
								// true, so the set of endnote texts is compared. Nothing is added
								// when there is no endnotes part.
								DocumentFormat.OpenXml.Packaging.EndnotesPart? ep = doc.MainDocumentPart.EndnotesPart;
								if (ep != null && ep.Endnotes != null)
								{
									foreach (var item in ep.Endnotes.Elements<DocumentFormat.OpenXml.Wordprocessing.Endnote>())
									{
										// Skips endnotes whose whole text is empty, a single space
										// or exactly "参考文献", so separator-like notes and that
										// heading are left out.
										if (item.InnerText != "" && item.InnerText != " " && item.InnerText != "参考文献")
										{
											// Only runs with Text children and some text are
											// joined, so a run that holds only the reference mark
											// adds nothing.
											IEnumerable<Run> runs = item.Descendants<Run>().Where(r => r.InnerText.Length > 0 && r.Elements<Text>().Any());
											string runsContent = "";
                                            foreach (Run run in runs) { runsContent += run.InnerText; }
                                            // Runs "[", "]" and "text" join to "[]text", and
                                            // removing "[]" leaves "text". Two endnotes with the
                                            // same resulting text share one key, because the
                                            // indexer overwrites it.
                                            values[runsContent.Replace("[]", "")] = true;
										}
									}
								}
							}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，文档中所有脚注应转换为尾注",
							TotalScore = 1.0,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前尾注“{key}”设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点9.1异常!({e.Message})"); }
					try
					{
						// Point 9.2: for each endnote reference in the body whose run style
						// resolves to a style, records the effective vertical alignment under "1",
						// "2" and so on.
						ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								int i = 1;
								foreach (var item in doc.MainDocumentPart.Document.Body.Descendants<Run>().Where(r => r.Elements<EndnoteReference>().Any()))
								{
									if (item.RunProperties != null && item.RunProperties.RunStyle != null)
									{
										// References without a run style, or whose style id is not
										// found, are skipped and take no number.
										string styleId = item.RunProperties.RunStyle.Val?.ToString();
										var style = Common.GetStyleById(ref doc, styleId);
										if (style != null)
										{
											JObject PrsValues = new JObject();
											// Fills vertAlign_val from the referenced style first.
											Common.GetStyleProperties(ref doc, style, new List<string>() { "vertAlign_val" }, ref PrsValues, true);
											// Direct run formatting, when present, overrides the
											// style's value, so an alignment set on the run itself
											// wins.
											if (item.RunProperties.Elements<VerticalTextAlignment>().FirstOrDefault() != null)
											{
												PrsValues["vertAlign_val"] = item.RunProperties.VerticalTextAlignment?.Val?.ToString();
											}
											values.Add(i.ToString(), PrsValues);
											i += 1;
										}



									}
								}
							}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，尾注编号应在正文中使用上标样式",
							TotalScore = 0.9,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未将所有尾注编号使用上标样式"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点9.2异常!({e.Message})"); }
					try
					{
						// Point 9.3: rebuilds the visible label of each endnote reference from the
						// runs that share the first reference's run style, and records each label
						// as a key mapped to true.
						ScorePoint scorePoint = new ScorePoint("9.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								string allContents = "";
								Run? endnoteRef = doc.MainDocumentPart.Document.Body?.Descendants<Run>()
									.Where(r => r.Elements<EndnoteReference>().Any()).FirstOrDefault();
								// Without a reference run, or when that run has no style, values
								// stays empty.
								if (endnoteRef == null) { return; }
								string? rstyle = endnoteRef.RunProperties?.RunStyle?.Val?.InnerText;
								if (rstyle == null) { return; }
								/// get contents of run, followed by endnoteReference and "]"
								IEnumerable<Run>? runs = doc.MainDocumentPart.Document.Body?.Descendants<Run>().Where(r => r.RunProperties?.RunStyle?.Val?.InnerText == rstyle);
								foreach (var item in runs)
								{
									// A reference run has no text of its own, so its id is
									// appended after it. For example, runs "[", the reference with
									// id 2, and "]" build "[2]".
									allContents += item.InnerText;
									if (item.Elements<EndnoteReference>().Any())
									{
										allContents += item.Elements<EndnoteReference>().FirstOrDefault()?.Id?.InnerText;
									}
									// A run whose whole text is "]" ends a label; it is recorded
									// and the buffer is cleared. Text after the last "]" is never
									// recorded.
									if (item.InnerText == "]")
									{
										values.Add(allContents, true);
										allContents = "";
									}
								}
							}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，尾注编号应添加“[ ]”，如“[1]、[2]、[3]...”",
							TotalScore = 0.9,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前尾注“{key}”设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点9.3异常!({e.Message})"); }
					try
					{
						ScorePoint scorePoint = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								// Point 9.4: adds "参考文献" when some endnote's whole text equals
								// that word, and adds "尾注分隔符" when no endnote contains a separator
								// mark. The presence of the second key therefore means the
								// separator is gone.
								DocumentFormat.OpenXml.Packaging.EndnotesPart? ep = doc.MainDocumentPart.EndnotesPart;
								if (ep != null && ep.Endnotes != null)
								{
									var refWord = ep.Endnotes.Elements<DocumentFormat.OpenXml.Wordprocessing.Endnote>().Where(e => e.InnerText.ToString() == "参考文献").FirstOrDefault();
									var sepLine = ep.Endnotes.Elements<DocumentFormat.OpenXml.Wordprocessing.Endnote>().Where(e => e.Descendants<SeparatorMark>().Any()).FirstOrDefault();
									if (refWord != null)
									{
										values.Add("参考文献", true);
									}
									if (sepLine == null)
									{
										values.Add("尾注分隔符", true);
									}
								}
							}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，尾注上方的尾注分隔符（横线）应替换为文本“参考文献”",
							TotalScore = 0.9,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未将尾注分隔符替换为文本“参考文献”"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点9.4异常!({e.Message})"); }


					
					try
					{
						ScorePoint scorePoint = new ScorePoint("10.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {

							// Point 10.1.1: starts from the first top-level paragraph that
							// contains the closing sentence of the body text.
							Paragraph? p = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("事实上对绘画作品的评价来说，创意始终是第一位的")).FirstOrDefault();
							// Walks forward through sibling paragraphs, passing over non-paragraph
							// siblings, until one carries a LastRenderedPageBreak, the marker Word
							// writes where it last broke a page.
							while (p != null && !p.Descendants<LastRenderedPageBreak>().Any()) { p = p.NextSibling<Paragraph>(); }
							// The break must be in a later paragraph, not in the starting one, so
							// it counts only if the index text begins on a new page.
							if (p != null && !p.InnerText.Contains("事实上对绘画作品的评价来说") && p.Descendants<LastRenderedPageBreak>().Any())
								values.Add("lastRenderedPageBreak", true);
						}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应在正文之后（尾注之前）插入索引，且索引开始于一个新的页面",
							TotalScore = 1.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前索引未开始于一个新的页面"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点10.1.1异常!({e.Message})"); }
					try
					{
						ScorePoint scorePoint = new ScorePoint("10.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {

							// Point 10.2.1: records the title only when both paragraphs exist at
							// the top level and the body's closing paragraph comes first in
							// document order (IsBefore). Only the first match of each is used.
							var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
							var p0 = paras.Where(p => p.InnerText.Contains("事实上对绘画作品的评价来说，创意始终是第一位的")).FirstOrDefault();
							var p1 = paras.Where(p => p.InnerText.Contains("画家与作品名称索引")).FirstOrDefault();
							if (p0 != null && p1 != null && p0.IsBefore(p1))
							{
								values.Add("text", "画家与作品名称索引");
							}
						}, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，索引的标题应为“画家与作品名称索引”",
							TotalScore = 0.5,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前索引标题设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点10.2.1异常!({e.Message})"); }
					try
					{
						// Point 10.3.1: reads the index entries as numbered values, starting at
						// the non-empty top-level paragraph whose whole text is "画家".
						ScorePoint scorePoint = new ScorePoint("10.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) => {
							bool flag = false;
							int i = 1;
							foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0)){
								// Once set, the flag is never cleared, so the heading itself
								// becomes entry "1" and every later non-empty paragraph is
								// recorded.
								if (p.InnerText == "画家") 
									flag = true;
								if (flag)
								{
									// Keeps only the text before the first comma. For example,
									// "Name, 3" is stored as "Name".
									values.Add(i.ToString(), p.InnerText.Split(',').First());
									i++;
									// The paragraph containing "绣花女工" is recorded and then ends
									// the scan.
									if (p.InnerText.Contains("绣花女工"))
									{
										break;
									}
								}
							}
						}, 
						CheckPrs.Mode.EQUAL));
						scorePoint.setDescription("“Word.docx”中，索引条目应按照文档“画家与作品.docx”中的画家名称和作品名称进行分类");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1.2);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前索引条目未按文档“画家与作品.docx”中的画家名称和作品名称进行分类");
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点10.3.1异常{e.Message}"); }
					try
					{
						// Point 10.4.1: reduces the first paragraph that contains "INDEX" to one
						// true or false result.
						ScorePoint scorePoint = new ScorePoint("10.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								Paragraph? p = Common.GetParagraph(ref doc, "INDEX", 1, Common.MatchMode.Text);
								// Each test is a plain substring check on the paragraph text. The
								// text must contain \y, P, \c and "2" in quotes, and must not
								// contain L, M, F or " · "; for example, any capital L anywhere in
								// that paragraph makes the result false.
								values["result"] = p != null && p.InnerText.Contains("\\y") && p.InnerText.Contains("P") && p.InnerText.Contains("\\c")
									&& p.InnerText.Contains("\"2\"") && !p.InnerText.Contains("L") && !p.InnerText.Contains("M") 
									&& !p.InnerText.Contains("F") && !p.InnerText.Contains(" · ");
							},
							CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，索引样式应为“流行”，分为两栏，按照拼音排序，类别为“无”",
							TotalScore = 1.2,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前索引样式设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点10.4.1异常!({e.Message})"); }

					try
					{
						// Point 11.1: passes the PageNumCheck method group as the value collector.
						ScorePoint scorePoint = new ScorePoint("11.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, PageNumCheck, CheckPrs.Mode.EQUAL))
						{
							Description = "“Word.docx”中，应在文档右侧页边距插入样式为“大型(右侧)”的页码，且首页不显示，第2页从1开始显示",
							TotalScore = 1.6,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前页码格式设置错误"
						};
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点11.1异常!({e.Message})"); }
					try
					{
						// Point 11.2: collects the same index entries, in the same way, as point
						// 10.3.1, starting at "画家" and stopping after the paragraph containing
						// "绣花女工".
						ScorePoint scorePoint = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
							{
								bool started = false;
								int index = 1;
								var entries = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(para => para.InnerText.Length > 0);
								foreach (Paragraph entry in entries)
								{
									if (entry.InnerText == "画家")
										started = true;
									if (!started)
										continue;
									values.Add(index.ToString(), entry.InnerText.Split(',').First());
									index++;
									if (entry.InnerText.Contains("绣花女工"))
										break;
								}
							},
							CheckPrs.Mode.EQUAL));
						scorePoint.setDescription("“Word.docx”中，应更新索引");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.5);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前未更新索引");
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (string wrong in scorePoint.getWrongInfo()) { wrongInfo.Add(wrong); }
					}
					catch (Exception e) { wrongInfo.Add($"评分点11.2异常{e.Message}"); }

					// The answer document is closed inside the branch that opened it, and before
					// the user document is closed.
					Common.Close(ref answer_doc);
				}
				Common.Close(ref user_doc);
			}

			// data, OpenDocErrors and WrongInfo are added only when they have content, while
			// Count, Score and Style are added on every path. For example, if the user file fails
			// to open, Count and Score are 0.
			if (data.HasValues)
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
			result.Add("Count", data.Count);
			result.Add("Score", totalScore);

			// A fixed display hint added to every result.
			result.Add("Style", "Table");

			return result;
		}
		/// <summary>
		/// Collects three page-number values from section 1: PagePos, FirstPage and
		/// pgNumType_start. All three keys are set unless a call throws, which ends in point 11.1's
		/// catch.
		/// </summary>
		void PageNumCheck(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
		{
			// Wraps the default header of section 1 so its text and child elements can be
			// searched.
			Utils.MyOpenXmlElement h = new Utils.MyOpenXmlElement(Common.GetHeader(Common.GetSectionProperties(ref doc, 1), Common.HeaderFooterType.DefaultHeader));
			// True only when the header text contains "PAGE" and its first positionH element is
			// positioned relative to "rightMargin".
			values["PagePos"] = h.InnerText.Contains("PAGE") && h.Element("positionH", 1).Value("relativeFrom") == "rightMargin";
			// Takes the "result" entry of NoHeaderFooter for the first-page header of section 1.
			values["FirstPage"] = GetPrs.NoHeaderFooter(Common.GetSectionProperties(ref doc, 1), Common.HeaderFooterType.FirstHeader)["result"];
			// Copies the page-number start value from section 1's properties.
			values["pgNumType_start"] = GetPrs.GetSectionProperties(ref doc, 1, new List<string>() { "pgNumType_start" })["pgNumType_start"];
		}
	}
}
