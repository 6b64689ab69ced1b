/*
 * Scores one Word exercise by comparing a submitted document with an answer document over a fixed
 * list of scoring points. The points cover a custom heading style, page setup, document
 * properties, the cover page, body paragraph formatting, columns and drop cap, bullets, a table
 * title's text effects, and table shading and borders. Check opens the user document and then the
 * answer document through Common.Open, and each point gathers values from both documents through a
 * CheckPrs method or a local lambda passed to CheckCustomProperties. Every point feeds the same
 * shared fields: its result goes to data, its earned score to totalScore and its messages to
 * wrongInfo. Each point has its own try/catch, so a check that throws is logged and the remaining
 * points still run. The fields are never reset, so one instance serves a single Check call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Body = DocumentFormat.OpenXml.Wordprocessing.Body;
using Path = System.IO.Path;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using D = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Word.Questions
{
	/// <summary>
	/// Grading routine for one question: all state lives in instance fields that Check fills in
	/// order and then packs into the returned JObject.
	/// </summary>
	class question_155026
	{
		/// <summary>
		/// The object Check returns. Nothing is added to it until every scoring point has run, and
		/// its keys are added with JObject.Add, which throws on a key that is already present.
		/// </summary>
		JObject result = new JObject();
		/// <summary>
		/// One entry per scoring point that finished without throwing, in the order the points run.
		/// Its length becomes the "Count" value, so a point that throws lowers Count instead of
		/// adding a zero-score entry.
		/// </summary>
		JArray data = new JArray();
		/// <summary>
		/// Passed by ref to both Common.Open calls, which can record opening problems here. It is
		/// copied into the result as "OpenDocErrors" only when it holds at least one entry.
		/// </summary>
		JArray openDocErrors = new JArray();
		/// <summary>
		/// Collects every message a scoring point reports for the user, plus one "评分点…异常" line for
		/// each point whose check threw. These are merged into one flat array, so a message does
		/// not show which point it came from unless its text says so.
		/// </summary>
		JArray wrongInfo = new JArray();
		/// <summary>
		/// Running sum of getUserScore over the points that completed. A point that throws
		/// contributes nothing, so the maximum reachable score falls by that point's weight.
		/// </summary>
		double totalScore = 0;

		/// <summary>
		/// The three name constants are passed to Common.Open together with the caller's path. All
		/// three carry the same file name, so the documents can be told apart only by their paths.
		/// </summary>
		const string user_file = "WORD.docx";
		const string source_file = "WORD.docx";
		const string answer_file = "WORD.docx";

		/// <summary>
		/// Filled by reference in Common.Open and released with Common.Close at the end of Check.
		/// Every check receives them by ref as well.
		/// </summary>
		WordprocessingDocument user_doc;
		WordprocessingDocument source_doc;
		WordprocessingDocument answer_doc;

		/// <summary>
		/// Reports a fixed status string without touching any document, so a caller can query it
		/// before any paths exist.
		/// </summary>
		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Grades the user document at user_file_path against the answer at answer_file_path. The
		/// opens are nested: if the user document fails to open, nothing is scored and the result
		/// carries only Count 0, Score 0 and Style, plus OpenDocErrors if Open recorded anything.
		/// If only the answer fails, the user document is closed and the result looks the same.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			// The user document is opened first, with the final argument true, while the answer
			// below is opened with false. Both calls share openDocErrors, so either failure ends
			// up in the same array.
			if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
			{
				// Reached only once the user document is open. Both documents stay open through
				// every scoring point below and are closed in reverse order: answer first, then
				// user.
				if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
				{
					// Each scoring point follows the same steps: build a ScorePoint from a
					// comparison result, set its description, solution, weight, marking mode and
					// wrong-info template, then record it. Keeping each point in its own try means
					// one throwing check cannot stop the later ones.
					try
					{
						ScorePoint point1_1 = new ScorePoint("1.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "标题5", new List<string>() { "name_val" }, true, CheckPrs.Mode.EQUAL));
						point1_1.setDescription("应创建“标题5”样式");
						point1_1.setSolution("");
						point1_1.setTotalScore(0.3);
						// Under this mode every listed property must match to earn the weight, and
						// only the first mismatching property is reported back.
						point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The template has no placeholder, so a missing or misnamed style always
						// produces this one fixed sentence.
						point1_1.setWrongInfoTemplet("当前未创建“标题5”样式");

						// The point is read only after all setters have run, so its result, earned
						// score and messages reflect the weight and template configured above. The
						// same three reads close every point in this method.
						data.Add(point1_1.getResult());
						totalScore += point1_1.getUserScore();
						// getWrongInfo can hold several messages; each one is appended on its own,
						// so wrongInfo stays a flat array of strings.
						foreach (string wrong in point1_1.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// The message is prefixed with the point id so the failing point can be
						// found. Nothing is added to data or totalScore for this point.
						wrongInfo.Add("评分点1.1异常" + e.Message);
					}


					try
					{
						// From here to point 1.10, every check targets the first paragraph found
						// by the heading text with MatchMode.Text and reads properties through its
						// style. Each point compares a different property, so a user loses only
						// the part that is wrong. This one compares sz_val between the two
						// documents.
						ScorePoint point1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_2.setDescription("“标题5”样式的字号应为小三");
						point1_2.setSolution("");
						point1_2.setTotalScore(0.2);
						point1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The {key} placeholder lets one template serve several style points.
						// Since one property is listed here, the message can name only sz_val.
						point1_2.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_2.getResult());
						totalScore += point1_2.getUserScore();
						foreach (string wrong in point1_2.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// Same exception handling as 1.1; the id in the message is the only
						// difference.
						wrongInfo.Add("评分点1.2异常" + e.Message);
					}

					try
					{
						// Compares rFonts_eastAsia, the East Asian font slot, so a value set only
						// in another font slot does not count toward this point.
						ScorePoint point1_3 = new ScorePoint("1.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_3.setDescription("“标题5”样式的字体应为黑体");
						point1_3.setSolution("");
						point1_3.setTotalScore(0.2);
						point1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_3.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_3.getResult());
						totalScore += point1_3.getUserScore();
						foreach (string wrong in point1_3.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.3异常" + e.Message);
					}

					try
					{
						// Compares jc_val, the paragraph justification value, exactly as stored.
						// The answer document's value is the reference, so no string is hard-coded
						// here.
						ScorePoint point1_4 = new ScorePoint("1.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_4.setDescription("“标题5”样式的对齐方式应为居中对齐");
						point1_4.setSolution("");
						point1_4.setTotalScore(0.2);
						point1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_4.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_4.getResult());
						totalScore += point1_4.getUserScore();
						foreach (string wrong in point1_4.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.4异常" + e.Message);
					}

					try
					{
						// Compares spacing_before as read, with no unit conversion in this method,
						// so the user's raw value must equal the answer's raw value.
						ScorePoint point1_5 = new ScorePoint("1.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "spacing_before" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_5.setDescription("“标题5”样式段前间距应为3磅");
						point1_5.setSolution("");
						point1_5.setTotalScore(0.2);
						point1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_5.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_5.getResult());
						totalScore += point1_5.getUserScore();
						foreach (string wrong in point1_5.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.5异常" + e.Message);
					}

					try
					{
						// Compares spacing_after the same way as 1.5. Keeping before and after
						// spacing in separate points means each is scored and reported
						// independently.
						ScorePoint point1_6 = new ScorePoint("1.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "spacing_after" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_6.setDescription("“标题5”样式段后间距应为3磅");
						point1_6.setSolution("");
						point1_6.setTotalScore(0.2);
						point1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_6.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_6.getResult());
						totalScore += point1_6.getUserScore();
						foreach (string wrong in point1_6.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.6异常" + e.Message);
					}

					try
					{
						// Compares spacing_line only. Whatever line-rule attribute goes with it is
						// not listed, so only the stored number is compared.
						ScorePoint point1_7 = new ScorePoint("1.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_7.setDescription("“标题5”样式的行距应为1.15倍");
						point1_7.setSolution("");
						point1_7.setTotalScore(0.2);
						point1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_7.setWrongInfoTemplet("当前“标题5”样式的{key}未设置正确");

						data.Add(point1_7.getResult());
						totalScore += point1_7.getUserScore();
						foreach (string wrong in point1_7.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.7异常" + e.Message);
					}

					try
					{
						// Both gradient-stop keys, scheme colour and position, must match the
						// answer for the weight to be earned, since every listed property has to
						// be true under this marking mode.
						ScorePoint point1_8 = new ScorePoint("1.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "textFill_gradFill_gsLst_gs_schemeClr_val", "textFill_gradFill_gsLst_gs_pos" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_8.setDescription("“标题5”样式的文本效果应为预设渐变/径向渐变-个性色2");
						point1_8.setSolution("");
						point1_8.setTotalScore(0.2);
						point1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// With two keys listed, a fixed template is used instead of {key}, so the
						// message does not say which stop property failed.
						point1_8.setWrongInfoTemplet("当前“标题5”样式的文本效果未设置正确");

						data.Add(point1_8.getResult());
						totalScore += point1_8.getUserScore();
						foreach (string wrong in point1_8.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.8异常" + e.Message);
					}

					try
					{
						// Checks only the gradient path type; the direction of the path is scored
						// separately in 1.10.
						ScorePoint point1_9 = new ScorePoint("1.9", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "textFill_gradFill_path_path" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_9.setDescription("“标题5”样式渐变填充的类型应为矩形");
						point1_9.setSolution("");
						point1_9.setTotalScore(0.2);
						point1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_9.setWrongInfoTemplet("当前“标题5”样式的渐变填充类型未设置正确");

						data.Add(point1_9.getResult());
						totalScore += point1_9.getUserScore();
						foreach (string wrong in point1_9.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.9异常" + e.Message);
					}

					try
					{
						// All four fillToRect edges (l, t, r, b) must equal the answer's. Together
						// they describe where the gradient starts, so one differing edge fails the
						// whole point.
						ScorePoint point1_10 = new ScorePoint("1.10", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "textFill_gradFill_path_fillToRect_l", "textFill_gradFill_path_fillToRect_t", "textFill_gradFill_path_fillToRect_r", "textFill_gradFill_path_fillToRect_b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_10.setDescription("“标题5”样式渐变填充的方向应为从中心");
						point1_10.setSolution("");
						point1_10.setTotalScore(0.2);
						point1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_10.setWrongInfoTemplet("当前“标题5”样式的渐变填充方向未设置正确");

						data.Add(point1_10.getResult());
						totalScore += point1_10.getUserScore();
						foreach (string wrong in point1_10.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.10异常" + e.Message);
					}

					try
					{
						// A custom lambda, because the stop transparency sits at a depth the
						// property lists above do not reach. CheckCustomProperties receives both
						// documents and this lambda. The lambda fills values for the document it
						// is given and leaves it empty when nothing is found.
						ScorePoint point1_11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
							// Scratch object that collects every attribute GetAllAttributes finds.
							// It is shared by the run pass and the style pass below.
							JObject props = new JObject();
							// Same paragraph as points 1.2–1.10. If it is missing, values stays
							// empty, and an empty result compares equal only to an empty result
							// from the other document.
							Paragraph para = Common.GetParagraph(ref doc, "某大学智慧校园实践", 1, Common.MatchMode.Text);
							if (para == null) { return; }
							//段落里是否直接设置文本效果
							Run run =para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
							if (run != null) {
								// The "*" pattern gathers all attributes under the run into props.
								// The loop then looks for any key naming alpha rather than one
								// fixed path.
								Common.GetAllAttributes(run, "*", ref props);
								foreach (KeyValuePair<string, JToken> item in props)
								{
									// Both tests use Contains, not equality: any key containing
									// "alpha" whose value text contains "50000" counts as a hit.
									if (item.Key.Contains("alpha") && item.Value.ToString().Contains("50000"))
									{
										// A hit is stored under one fixed key with one fixed
										// value, so the two documents compare equal however the
										// attribute was nested. The loop stops at the first hit.
										values["textFill_gradFill_alpha"] = "50000";
										break;
									}
								}
							}
							//判断是否设置了指定样式的文本效果
							if (!values.HasValues)
							{
								// Reached only when the run held no matching alpha. The style id
								// is read with null-conditionals, so a paragraph without pPr or
								// pStyle yields null, which is handed to GetStyleById as is.
								string paraStyle = para.ParagraphProperties?.ParagraphStyleId?.Val.ToString();
								Style style = Common.GetStyleById(ref doc, paraStyle);
								// When no style is found, values stays empty and the point can
								// match only an answer that is also empty.
								if (style != null)
								{
									// Style attributes are gathered into the same props object the
									// run pass used, and the same alpha test is applied to the
									// result.
									Common.GetAllAttributes(style, "*", ref props);
									foreach (KeyValuePair<string, JToken> item in props)
									{
										if (item.Key.Contains("alpha") && item.Value.ToString().Contains("50000"))
										{
											// Same normalised entry as the run pass, so a value
											// set on the style scores the same as one set directly
											// on the run.
											values["textFill_gradFill_alpha"] = "50000";
											break;
										}
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point1_11.setDescription("“标题5”样式渐变光圈的透明度应为50%");
						point1_11.setSolution("");
						point1_11.setTotalScore(0.2);
						point1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_11.setWrongInfoTemplet("当前“标题5”样式的渐变光圈透明度未设置正确");

						data.Add(point1_11.getResult());
						totalScore += point1_11.getUserScore();
						foreach (string wrong in point1_11.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// Logged under the id 1.11. A failure inside the lambda surfaces here,
						// because the lambda runs within CheckCustomProperties.
						wrongInfo.Add("评分点1.11异常" + e.Message);
					}

					try
					{
						// Same two-stage search as 1.11 (first text run, then the paragraph's
						// style), but for gradient-stop brightness: a key containing "lumOff" with
						// a value containing "10000".
						ScorePoint point1_12 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
							JObject props = new JObject();
							Paragraph para = Common.GetParagraph(ref doc, "某大学智慧校园实践", 1, Common.MatchMode.Text);
							if (para == null) { return; }
							// Again only direct Run children with non-empty InnerText. The first
							// one found is the only run inspected.
							Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
							if (run != null)
							{
								Common.GetAllAttributes(run, "*", ref props);
								foreach (KeyValuePair<string, JToken> item in props)
								{
									if (item.Key.Contains("lumOff") && item.Value.ToString().Contains("10000"))
									{
										// Stored under a fixed key and value so both documents
										// produce the same entry when the brightness is present,
										// whatever the attribute's full path.
										values["textFill_gradFill_lumOff"] = "10000";
										break;
									}
								}
							}
							// The style is consulted only if the run pass found nothing, so a
							// run-level hit wins and the style is not read.
							if (!values.HasValues)
							{
								// Same null-tolerant lookup of the paragraph's style id as in
								// 1.11.
								string paraStyle = para.ParagraphProperties?.ParagraphStyleId?.Val.ToString();
								Style style = Common.GetStyleById(ref doc, paraStyle);
								if (style != null)
								{
									Common.GetAllAttributes(style, "*", ref props);
									foreach (KeyValuePair<string, JToken> item in props)
									{
										if (item.Key.Contains("lumOff") && item.Value.ToString().Contains("10000"))
										{
											// Same normalised entry as the run pass above; at most
											// one key is ever written.
											values["textFill_gradFill_lumOff"] = "10000";
											break;
										}
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point1_12.setDescription("“标题5”样式渐变光圈的亮度应为10%");
						point1_12.setSolution("");
						point1_12.setTotalScore(0.2);
						point1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_12.setWrongInfoTemplet("当前“标题5”样式渐变光圈的亮度未设置正确");

						data.Add(point1_12.getResult());
						totalScore += point1_12.getUserScore();
						foreach (string wrong in point1_12.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.12异常" + e.Message);
					}

					try
					{
						// Six shadow geometry keys (blur, direction, scale, skew) must all equal
						// the answer's. Distance and colour are scored separately in 1.15 and
						// 1.14, so a wrong distance costs only that point.
						ScorePoint point1_13 = new ScorePoint("1.13", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "shadow_blurRad", "shadow_dir", "shadow_sx", "shadow_sy", "shadow_kx", "shadow_ky" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_13.setDescription("“标题5”样式的文本阴影效果应为：“预设/外部/偏移：右下斜”");
						point1_13.setSolution("");
						point1_13.setTotalScore(0.2);
						point1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_13.setWrongInfoTemplet("当前“标题5”样式的文本阴影效果未设置正确");

						data.Add(point1_13.getResult());
						totalScore += point1_13.getUserScore();
						foreach (string wrong in point1_13.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.13异常" + e.Message);
					}

					try
					{
						// Compares only the shadow's sRGB colour value. A shadow coloured through
						// a scheme colour has no srgbClr value here, so it cannot match an answer
						// that stores one.
						ScorePoint point1_14 = new ScorePoint("1.14", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "shadow_srgbClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_14.setDescription("“标题5”样式的文本阴影颜色应为黄色（标准色）");
						point1_14.setSolution("");
						// Weighted 0.3 like 1.15 and 1.16, against 0.2 for most other style points
						// in this group.
						point1_14.setTotalScore(0.3);
						point1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_14.setWrongInfoTemplet("当前“标题5”样式的文本阴影颜色未设置正确");

						data.Add(point1_14.getResult());
						totalScore += point1_14.getUserScore();
						foreach (string wrong in point1_14.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.14异常" + e.Message);
					}

					try
					{
						// Only shadow_dist is compared, so this point judges the distance on its
						// own even when the other shadow settings differ.
						ScorePoint point1_15 = new ScorePoint("1.15", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "shadow_dist" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_15.setDescription("“标题5”样式的文本阴影距离应为20磅");
						point1_15.setSolution("");
						point1_15.setTotalScore(0.3);
						point1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_15.setWrongInfoTemplet("当前“标题5”样式的文本阴影距离未设置正确");

						data.Add(point1_15.getResult());
						totalScore += point1_15.getUserScore();
						foreach (string wrong in point1_15.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.15异常" + e.Message);
					}

					try
					{
						// Eight reflection keys, including dist and algn, must all equal the
						// answer's. Unlike the shadow, the reflection distance is not split into
						// its own point.
						ScorePoint point1_16 = new ScorePoint("1.16", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "reflection_blurRad", "reflection_dist", "reflection_dir", "reflection_sx", "reflection_sy", "reflection_kx", "reflection_ky", "reflection_algn" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_16.setDescription("“标题5”样式的文本映像效果应为：“预设/映像变体/紧密映像；8pt偏移量");
						point1_16.setSolution("");
						point1_16.setTotalScore(0.3);
						point1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_16.setWrongInfoTemplet("当前“标题5”样式的文本映像效果未设置正确");

						data.Add(point1_16.getResult());
						totalScore += point1_16.getUserScore();
						foreach (string wrong in point1_16.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.16异常" + e.Message);
					}

					try
					{
						// Reuses the name_val key from 1.1, but reads it through the heading
						// paragraph's style instead of looking up a style by name. So this point
						// checks which style the paragraph actually carries, and weighs 0.5.
						ScorePoint point1_17 = new ScorePoint("1.17", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园实践", 1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_17.setDescription("标题段文字（“某大学智慧校园实践”）应用“标题5”样式");
						point1_17.setSolution("");
						point1_17.setTotalScore(0.5);
						point1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The fixed message covers both a paragraph that is missing and one that
						// carries a different style.
						point1_17.setWrongInfoTemplet("当前段落“某大学智慧校园实践”未应用“标题5”样式");

						data.Add(point1_17.getResult());
						totalScore += point1_17.getUserScore();
						foreach (string wrong in point1_17.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.17异常" + e.Message);
					}

					try
					{
						// Targets a different paragraph, found by the first body paragraph's
						// opening text, and compares only the outline dash preset value.
						ScorePoint point1_18 = new ScorePoint("1.18", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "大学智慧校园建设围绕", 1, new List<string>() { "textOutline_prstDash_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_18.setDescription("正文第一段文本轮廓应为实线");
						point1_18.setSolution("");
						point1_18.setTotalScore(0.5);
						point1_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_18.setWrongInfoTemplet("当前正文第一段文本轮廓未设置为实线");

						data.Add(point1_18.getResult());
						totalScore += point1_18.getUserScore();
						foreach (string wrong in point1_18.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.18异常" + e.Message);
					}

					try
					{
						// Outline width, scheme colour and luminance modulation are compared
						// together, so the width has to match as well as the colour.
						ScorePoint point1_19 = new ScorePoint("1.19", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "大学智慧校园建设围绕", 1, new List<string>() { "textOutline_w", "textOutline_solidFill_schemeClr_val", "textOutline_solidFill_schemeClr_lumMod_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point1_19.setDescription("正文第一段文本轮廓的颜色/茶色，背景2，深色50%、宽度/0.7磅");
						point1_19.setSolution("");
						point1_19.setTotalScore(0.5);
						point1_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point1_19.setWrongInfoTemplet("当前正文第一段文本轮廓的颜色未设置为正确");

						data.Add(point1_19.getResult());
						totalScore += point1_19.getUserScore();
						foreach (string wrong in point1_19.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.19异常" + e.Message);
					}

					try
					{
						// Page-setup points 2.1–2.7 call CheckSectionProperties with section index
						// -1 and one pgMar key each. Each margin therefore scores and reports on
						// its own.
						ScorePoint point2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }, CheckPrs.Mode.EQUAL));
						point2_1.setDescription("上页边距应为3厘米");
						point2_1.setSolution("");
						point2_1.setTotalScore(0.2);
						// Unlike the style points, this mode reports every mismatching property.
						// With one key per point the output is the same, but the template includes
						// {userValue} so the user's current value can be shown.
						point2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						// The template appends a unit after {userValue}. Any conversion of the
						// stored margin value has to happen in the code that fills the value, not
						// here.
						point2_1.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_1.getResult());
						totalScore += point2_1.getUserScore();
						foreach (string wrong in point2_1.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.1异常" + e.Message);
					}

					try
					{
						// Same as 2.1 for the bottom margin.
						ScorePoint point2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
						point2_2.setDescription("下页边距应为3厘米");
						point2_2.setSolution("");
						point2_2.setTotalScore(0.2);
						point2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						point2_2.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_2.getResult());
						totalScore += point2_2.getUserScore();
						foreach (string wrong in point2_2.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.2异常" + e.Message);
					}

					try
					{
						// Same pattern for the left margin.
						ScorePoint point2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
						point2_3.setDescription("左页边距应为2.5厘米");
						point2_3.setSolution("");
						point2_3.setTotalScore(0.2);
						point2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						point2_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_3.getResult());
						totalScore += point2_3.getUserScore();
						foreach (string wrong in point2_3.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.3异常" + e.Message);
					}

					try
					{
						// Same pattern for the right margin.
						ScorePoint point2_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
						point2_4.setDescription("右页边距应为2.5厘米");
						point2_4.setSolution("");
						point2_4.setTotalScore(0.2);
						point2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						point2_4.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_4.getResult());
						totalScore += point2_4.getUserScore();
						foreach (string wrong in point2_4.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.4异常" + e.Message);
					}

					try
					{
						// Custom check because the gutter's position lives in the settings part
						// while its size lives in the section properties.
						ScorePoint point2_5 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// GetSettings returns a JObject. Its indexer yields null when
							// gutterAtTop is absent, so the extra entry is added only when the
							// setting is present.
							if (GetPrs.GetSettings(ref doc, new List<string>() { "gutterAtTop" })["gutterAtTop"] != null)
							{
								// A document whose settings carry gutterAtTop gets an extra
								// position=false entry. It can then match only an answer document
								// that has the same entry.
								values.Add("position", false);
							}
							// Copies each requested section key into values. With a single key
							// there is no risk of JObject.Add meeting a duplicate name.
							foreach (KeyValuePair<string, JToken> item in GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgMar_gutter" }))
							{
								values.Add(item.Key, item.Value);
							}
						}, CheckPrs.Mode.EQUAL));
						point2_5.setDescription("装订线应位于左侧2厘米");
						point2_5.setSolution("");
						point2_5.setTotalScore(0.2);
						point2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						// The fixed template covers a wrong size and a wrong position alike.
						point2_5.setWrongInfoTemplet("当前装订线未设置为左侧2厘米");

						data.Add(point2_5.getResult());
						totalScore += point2_5.getUserScore();
						foreach (string wrong in point2_5.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.5异常" + e.Message);
					}

					try
					{
						// Header distance from the page edge, compared through the same -1 section
						// index as the margins.
						ScorePoint point2_6 = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_header" }, CheckPrs.Mode.EQUAL));
						point2_6.setDescription("页眉应距边界2厘米");
						point2_6.setSolution("");
						point2_6.setTotalScore(0.2);
						point2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						point2_6.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_6.getResult());
						totalScore += point2_6.getUserScore();
						foreach (string wrong in point2_6.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.6异常" + e.Message);
					}

					try
					{
						// Footer distance, same pattern as 2.6.
						ScorePoint point2_7 = new ScorePoint("2.7", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_footer" }, CheckPrs.Mode.EQUAL));
						point2_7.setDescription("页脚应距边界2厘米");
						point2_7.setSolution("");
						point2_7.setTotalScore(0.2);
						point2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
						point2_7.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

						data.Add(point2_7.getResult());
						totalScore += point2_7.getUserScore();
						foreach (string wrong in point2_7.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.7异常" + e.Message);
					}

					try
					{
						// Configured with property initializers instead of the set-calls used
						// elsewhere. The values play the same roles: description, weight, marking
						// mode and a template that shows the user's value.
						ScorePoint point2_8 = new ScorePoint("2.8", CheckPrs.CheckDocGridLineCount(ref user_doc, ref answer_doc, 1))
						{
							Description = "每页应38行",
							TotalScore = 0.2,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前文档每页行数设置错误，当前为{userValue}行",
						};
						data.Add(point2_8.getResult());
						totalScore += point2_8.getUserScore();
						foreach (string wrong in point2_8.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						// This message form puts the exception text in parentheses after an
						// exclamation mark, unlike the plain concatenation used by most other
						// points.
						wrongInfo.Add($"评分点2.8异常!({e.Message})");
					}

					try
					{
						// Compares the drawing-grid horizontal spacing from the settings part. No
						// mode argument is passed, so the comparison mode is whatever
						// CheckSettings uses by default.
						ScorePoint point2_9 = new ScorePoint("2.9", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string>() { "drawingGridHorizontalSpacing_val" }))
						{
							Description = "每行应36个文字",
							TotalScore = 0.2,
							MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
							WrongInfoTemplate = "当前未设置为每行36字",
						};
						data.Add(point2_9.getResult());
						totalScore += point2_9.getUserScore();
						foreach (string wrong in point2_9.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.9异常" + e.Message);
					}

					try
					{
						// Compares the title field of the document properties read by
						// CheckDocProperties, so the expected title comes from the answer
						// document.
						ScorePoint point2_10 = new ScorePoint("2.10", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "title" }, CheckPrs.Mode.EQUAL));
						point2_10.setDescription("文档属性的标题应为“大学智慧校园实践”");
						point2_10.setSolution("");
						point2_10.setTotalScore(0.5);
						point2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_10.setWrongInfoTemplet("当前文档属性标题设置错误");

						data.Add(point2_10.getResult());
						totalScore += point2_10.getUserScore();
						foreach (string wrong in point2_10.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.10异常!({e.Message})");
					}

					try
					{
						// Compares the subject field the same way as 2.10.
						ScorePoint point2_11 = new ScorePoint("2.11", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "subject" }, CheckPrs.Mode.EQUAL));
						point2_11.setDescription("文档属性的主题应为“智慧校园”");
						point2_11.setSolution("");
						point2_11.setTotalScore(0.5);
						point2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_11.setWrongInfoTemplet("当前文档属性主题设置错误");

						data.Add(point2_11.getResult());
						totalScore += point2_11.getUserScore();
						foreach (string wrong in point2_11.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.11异常!({e.Message})");
					}

					try
					{
						// Compares the creator field. Whatever wrote the document last can change
						// this value, and the answer document's value is what counts.
						ScorePoint point2_12 = new ScorePoint("2.12", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "creator" }, CheckPrs.Mode.EQUAL));
						point2_12.setDescription("文档属性的作者应为“NCRER”");
						point2_12.setSolution("");
						point2_12.setTotalScore(0.5);
						point2_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_12.setWrongInfoTemplet("当前文档属性的作者设置错误");

						data.Add(point2_12.getResult());
						totalScore += point2_12.getUserScore();
						foreach (string wrong in point2_12.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.12异常!({e.Message})");
					}

					try
					{
						// Company is read through CheckExtendedProperties, a separate reader from
						// the title, subject and creator fields above.
						ScorePoint point2_13 = new ScorePoint("2.13", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string>() { "Company" }, CheckPrs.Mode.EQUAL));
						point2_13.setDescription("文档属性的单位应为“NCRE”");
						point2_13.setSolution("");
						point2_13.setTotalScore(0.5);
						point2_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_13.setWrongInfoTemplet("当前文档属性的单位设置错误");

						data.Add(point2_13.getResult());
						totalScore += point2_13.getUserScore();
						foreach (string wrong in point2_13.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.13异常!({e.Message})");
					}

					try
					{
						// Custom cover-page check. It inspects only the first block-level content
						// control directly under the body and accepts it only if its gallery says
						// "Cover Pages". The built-in cover is then identified by the hash of its
						// image, not by its name.
						ScorePoint point2_14 = new ScorePoint("2.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// MainDocumentPart is used without a null check, so a document with no
							// main part throws here and is logged as an exception for 2.14.
							Body body = doc.MainDocumentPart.Document.Body;
							if (body != null)
							{
								// GetFirstChild searches only the direct children of the body. A
								// cover control placed after another direct-child content control
								// is not the one examined.
								SdtBlock sdtBlock = body.GetFirstChild<SdtBlock>();
								if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
								{
									// Only the first DocPartGallery inside the block is read, and
									// it must equal "Cover Pages" exactly.
									if (sdtBlock.Descendants<DocPartGallery>().First().Val.ToString() == "Cover Pages")
									{
										// The image is found by a drawing name containing "图片". The
										// name is read from the drawing's properties, whether the
										// drawing is inline or floating.
										Drawing image = sdtBlock.Descendants<Drawing>().Where(s => s.Descendants<DW.DocProperties>().Any(p => p.Name.ToString().Contains("图片"))).FirstOrDefault();
										if (image == null)
										{
											// No matching drawing leaves values empty, which can
											// match only an answer that is also empty.
											return;
										}

										DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = image.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
										if (picture != null)
										{
											// Adds image_hash for the picture's image, so two
											// covers match only when they embed identical image
											// data.
											Common.GetPictureProperties(ref doc, picture, new List<string>() { "image_hash" }, ref values);
										}
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point2_14.setDescription("文档应插入内置“花丝”型封面");
						point2_14.setSolution("");
						point2_14.setTotalScore(0.5);
						point2_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_14.setWrongInfoTemplet("当前文档未插入“花丝”型封面");

						data.Add(point2_14.getResult());
						totalScore += point2_14.getUserScore();
						foreach (string wrong in point2_14.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.14异常!({e.Message})");
					}

					try
					{
						// Compares the cover content control identified by the string "标题" in the
						// two documents. What the integer argument selects is defined by
						// CheckSdtContent.
						ScorePoint point2_15 = new ScorePoint("2.15", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "标题"));
						point2_15.setDescription("封面标题应为“大学智慧校园实践”");
						point2_15.setSolution("");
						point2_15.setTotalScore(0.5);
						point2_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_15.setWrongInfoTemplet("当前封面标题设置错误");

						data.Add(point2_15.getResult());
						totalScore += point2_15.getUserScore();
						foreach (string wrong in point2_15.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.15异常!({e.Message})");
					}

					try
					{
						// Same comparison for the control identified by "副标题".
						ScorePoint point2_16 = new ScorePoint("2.16", CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "副标题"));
						point2_16.setDescription("封面副标题应为“智慧校园”");
						point2_16.setSolution("");
						point2_16.setTotalScore(0.5);
						point2_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_16.setWrongInfoTemplet("当前封面副标题设置错误");

						data.Add(point2_16.getResult());
						totalScore += point2_16.getUserScore();
						foreach (string wrong in point2_16.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.16异常!({e.Message})");
					}

					try
					{
						// Custom date check: finds the content control whose alias is "日期"
						// anywhere in the body and tests the text of its enclosing block control.
						ScorePoint point2_17 = new ScorePoint("2.17", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							Body body = doc.MainDocumentPart.Document.Body;
							if (body != null)
							{
								// The alias value must equal "日期" exactly; a null Val is skipped
								// before ToString is called, and only the first match is used.
								SdtAlias sdtAlias = body.Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString().Equals("日期")).FirstOrDefault();
								if (sdtAlias != null)
								{
									// Ancestors lists enclosing elements nearest first, so this is
									// the closest block-level content control around the alias. A
									// date control that sits only inside a paragraph has no
									// SdtBlock ancestor and leaves values empty.
									SdtBlock sdtBlock = sdtAlias.Ancestors<SdtBlock>().FirstOrDefault();
									if (sdtBlock != null)
									{
										// The text is compacted with TrimAll before the test, and
										// either of two spellings of the required date is
										// accepted. The whole block's text is searched, so other
										// text in the same block does not block a match.
										if (sdtBlock.InnerText.TrimAll().Contains("2020年9月10日") || sdtBlock.InnerText.TrimAll().Contains("2020-9-10"))
										{
											// Stores true only on a match; a wrong date leaves
											// values empty, which fails whenever the answer
											// document produces true.
											values.Add("日期", true);
										}
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point2_17.setDescription("封面日期应为2020年9月10日");
						point2_17.setSolution("");
						point2_17.setTotalScore(0.5);
						point2_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_17.setWrongInfoTemplet("当前封面日期设置错误");

						data.Add(point2_17.getResult());
						totalScore += point2_17.getUserScore();
						foreach (string wrong in point2_17.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.17异常!({e.Message})");
					}

					try
					{
						// Same alias lookup as 2.17 for "公司", but here the nearest inline content
						// control is used and its text is stored as is.
						ScorePoint point2_18 = new ScorePoint("2.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							Body body = doc.MainDocumentPart.Document.Body;
							if (body != null)
							{
								SdtAlias sdtAlias = body.Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString().Equals("公司")).FirstOrDefault();
								if (sdtAlias != null)
								{
									SdtRun sdtRun = sdtAlias.Ancestors<SdtRun>().FirstOrDefault();
									if (sdtRun != null)
									{
										// InnerText is stored without trimming, so spaces or extra
										// characters in the user's text make it differ from the
										// answer's.
										values.Add("公司", sdtRun.InnerText);
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point2_18.setDescription("封面公司应为“NCRE”");
						point2_18.setSolution("");
						point2_18.setTotalScore(0.5);
						point2_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_18.setWrongInfoTemplet("当前封面公司设置错误");

						data.Add(point2_18.getResult());
						totalScore += point2_18.getUserScore();
						foreach (string wrong in point2_18.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.18异常!({e.Message})");
					}


					try
					{
						// Same pattern as 2.18 for the "地址" control: its raw InnerText is compared
						// with the answer's.
						ScorePoint point2_19 = new ScorePoint("2.19", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							Body body = doc.MainDocumentPart.Document.Body;
							if (body != null)
							{
								SdtAlias sdtAlias = body.Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString().Equals("地址")).FirstOrDefault();
								if (sdtAlias != null)
								{
									SdtRun sdtRun = sdtAlias.Ancestors<SdtRun>().FirstOrDefault();
									if (sdtRun != null)
									{
										values.Add("地址", sdtRun.InnerText);
									}
								}
							}
						}, CheckPrs.Mode.EQUAL));
						point2_19.setDescription("封面地址应为“北京市海淀区甲5号”");
						point2_19.setSolution("");
						point2_19.setTotalScore(0.5);
						point2_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_19.setWrongInfoTemplet("当前封面地址设置错误");

						data.Add(point2_19.getResult());
						totalScore += point2_19.getUserScore();
						foreach (string wrong in point2_19.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点2.19异常!({e.Message})");
					}

					try
					{
						// Reads imagedata_title from the default header selected by these
						// arguments, so the picture watermark is identified by the title stored on
						// its image data.
						ScorePoint point2_20 = new ScorePoint("2.20", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "imagedata_title" }, CheckPrs.Mode.EQUAL));
						point2_20.setDescription("文档的图片水印应为picture1.jpg");
						point2_20.setSolution("");
						point2_20.setTotalScore(0.5);
						point2_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_20.setWrongInfoTemplet("当前“图片水印”设置错误");

						data.Add(point2_20.getResult());
						totalScore += point2_20.getUserScore();
						foreach (string wrong in point2_20.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.20异常" + e.Message);
					}

					try
					{
						// Width and height of the watermark shape must both equal the answer's.
						// The scale is therefore judged by the resulting size, not by any stored
						// percentage.
						ScorePoint point2_21 = new ScorePoint("2.21", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<string>() { "shape_width", "shape_height" }, CheckPrs.Mode.EQUAL));
						point2_21.setDescription("图片水印应缩放80%");
						point2_21.setSolution("");
						point2_21.setTotalScore(0.5);
						point2_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point2_21.setWrongInfoTemplet("当前“图片水印”缩放设置错误");

						data.Add(point2_21.getResult());
						totalScore += point2_21.getUserScore();
						foreach (string wrong in point2_21.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.21异常" + e.Message);
					}

					try
					{
						// Maps each paragraph's opening text to the occurrence to use, here always
						// the first. The key names must be distinct, because JObject.Add throws on
						// a repeated name. Points 3.1 to 3.6 each rebuild this same four-paragraph
						// map.
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// Checks sz_val on every mapped paragraph. Under the marking mode below,
						// one wrong paragraph fails the whole point.
						ScorePoint point3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_1.setDescription("正文第一段到第四段字号应为10.5号");
						point3_1.setSolution("");
						point3_1.setTotalScore(0.2);
						point3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The template places {key} where a paragraph's opening text would appear
						// in the message.
						point3_1.setWrongInfoTemplet("当前正文段落({key}……)字号未设置正确");

						data.Add(point3_1.getResult());
						totalScore += point3_1.getUserScore();
						foreach (string wrong in point3_1.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.1异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// Same four paragraphs, compared on the East Asian font slot only.
						ScorePoint point3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_2.setDescription("正文第一段到第四段字体应为宋体");
						point3_2.setSolution("");
						point3_2.setTotalScore(0.2);
						point3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_2.setWrongInfoTemplet("当前正文段落({key}……)字体未设置正确");

						data.Add(point3_2.getResult());
						totalScore += point3_2.getUserScore();
						foreach (string wrong in point3_2.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.2异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// ind_leftChars compares the indent stored in character units, so an
						// indent given only in absolute units produces no such value.
						ScorePoint point3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_leftChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_3.setDescription("正文第一段到第四段应左缩进0.3字符");
						point3_3.setSolution("");
						point3_3.setTotalScore(0.2);
						point3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_3.setWrongInfoTemplet("当前正文段落({key}……)左侧缩进未设置正确");

						data.Add(point3_3.getResult());
						totalScore += point3_3.getUserScore();
						foreach (string wrong in point3_3.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.3异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// Right indent in character units, same four paragraphs as 3.3.
						ScorePoint point3_4 = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_4.setDescription("正文第一段到第四段应右缩进0.3字符");
						point3_4.setSolution("");
						point3_4.setTotalScore(0.2);
						point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_4.setWrongInfoTemplet("当前正文段落({key}……)右侧缩进未设置正确");

						data.Add(point3_4.getResult());
						totalScore += point3_4.getUserScore();
						foreach (string wrong in point3_4.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.4异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// spacing_afterLines is the line-based form of after-spacing; a value
						// stored only in absolute units does not supply it.
						ScorePoint point3_5 = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_5.setDescription("正文第一段到第四段应设置段后间距0.6行");
						point3_5.setSolution("");
						point3_5.setTotalScore(0.2);
						point3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_5.setWrongInfoTemplet("当前正文段落({key}……)段后间距未设置正确");

						data.Add(point3_5.getResult());
						totalScore += point3_5.getUserScore();
						foreach (string wrong in point3_5.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.5异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// Line spacing for the four body paragraphs, the same key as heading point
						// 1.7.
						ScorePoint point3_6 = new ScorePoint("3.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_6.setDescription("正文第一段到第四段应设置1.15倍行距");
						point3_6.setSolution("");
						point3_6.setTotalScore(0.2);
						point3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_6.setWrongInfoTemplet("当前正文段落({key}……)行距未设置正确");

						data.Add(point3_6.getResult());
						totalScore += point3_6.getUserScore();
						foreach (string wrong in point3_6.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.6异常" + e.Message);
					}

					try
					{
						// Only the second and third paragraphs are listed, so first-line indent on
						// the first or fourth paragraph is neither required nor penalised.
						JObject paras = new JObject();
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						ScorePoint point3_7 = new ScorePoint("3.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_7.setDescription("正文第二段至第三段应首行缩进2字符");
						point3_7.setSolution("");
						point3_7.setTotalScore(0.2);
						point3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_7.setWrongInfoTemplet("当前正文段落({key}……)首行缩进未设置正确");

						data.Add(point3_7.getResult());
						totalScore += point3_7.getUserScore();
						foreach (string wrong in point3_7.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.7异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("大学智慧校园建设围绕", 1);
						paras.Add("智慧数据平台是智慧校园的基础", 1);
						paras.Add("智慧业务平台由核心业务系统", 1);
						paras.Add("该平台建设遵循以下思路", 1);
						// The four-paragraph map is declared outside the lambda and captured by
						// it. The lambda uses it to test section separation, while the column
						// count is read from the section holding the second paragraph.
						ScorePoint point3_8 = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
							(ref WordprocessingDocument doc, ref JObject values) => {
								// Replaces the object passed in rather than adding to it; the ref
								// parameter makes the new object the one the caller sees.
								values = GetPrs.GetSectionProperties(ref doc, "智慧数据平台是智慧校园的基础", 1, new List<string>() { "cols_num" }, Common.MatchMode.Text);
								// Adds the section-separation result as "sections", so the user
								// earns the point only when both the column count and the
								// paragraph-section layout match the answer.
								values.Add("sections", GetPrs.IsParagraphsInDifferentSection(ref doc, paras, Common.MatchMode.Text));
							}, CheckPrs.Mode.EQUAL));
						point3_8.setDescription("正文第二段至第三段应分为两栏");
						point3_8.setSolution("");
						point3_8.setTotalScore(0.2);
						point3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_8.setWrongInfoTemplet("当前未只将第二、三段分为两栏");

						data.Add(point3_8.getResult());
						totalScore += point3_8.getUserScore();
						foreach (string wrong in point3_8.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.8异常" + e.Message);
					}

					try
					{
						ScorePoint point3_9 = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// Finds the section properties that govern the second paragraph; if
							// there are none, values stays empty.
							SectionProperties secP = Common.GetSectionProperties(ref doc, "智慧数据平台是智慧校园的基础", 1, Common.MatchMode.Text);
							if (secP == null) { return; }
							// Uses the first Columns element among the section's descendants. When
							// none exists, values stays empty.
							Columns cols = secP.Descendants<Columns>().FirstOrDefault();
							if (cols != null)
							{
								// The first Column child is the first column. Equal-width layouts
								// can have no Column children, in which case the lambda returns
								// with values empty.
								Column col = cols.Elements<Column>().FirstOrDefault();
								if (col == null) { return; }
								// The width is stored as its string form, so the user's raw width
								// must equal the answer's exactly.
								values.Add("width", col.Width.ToString());
							}
						}, CheckPrs.Mode.EQUAL));
						point3_9.setDescription("正文第二段至第三段第1栏栏宽应为15字符");
						point3_9.setSolution("");
						point3_9.setTotalScore(0.2);
						point3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_9.setWrongInfoTemplet("当前第二、三段第1栏栏宽未设置正确");

						data.Add(point3_9.getResult());
						totalScore += point3_9.getUserScore();
						foreach (string wrong in point3_9.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.9异常" + e.Message);
					}

					try
					{
						ScorePoint point3_10 = new ScorePoint("3.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							SectionProperties secP = Common.GetSectionProperties(ref doc, "智慧数据平台是智慧校园的基础", 1, Common.MatchMode.Text);
							if (secP == null) { return; }
							Columns cols = secP.Descendants<Columns>().FirstOrDefault();
							if (cols != null)
							{
								// LastOrDefault picks the final Column; with the two columns this
								// point expects, that is the second.
								Column col = cols.Elements<Column>().LastOrDefault();
								if (col == null) { return; }
								values.Add("width", col.Width.ToString());
							}
						}, CheckPrs.Mode.EQUAL));
						point3_10.setDescription("正文第二段至第三段第2栏栏宽应为18字符");
						point3_10.setSolution("");
						point3_10.setTotalScore(0.2);
						point3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_10.setWrongInfoTemplet("当前第二、三段第2栏栏宽未设置正确");

						data.Add(point3_10.getResult());
						totalScore += point3_10.getUserScore();
						foreach (string wrong in point3_10.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.10异常" + e.Message);
					}

					try
					{
						// This overload takes the paragraph text and no mode argument, and
						// compares whether the column separator flag is set for that paragraph's
						// section.
						ScorePoint point3_11 = new ScorePoint("3.11", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "智慧数据平台是智慧校园的基础", 1, new List<string>() { "cols_sep" }, Common.MatchMode.Text));
						point3_11.setDescription("正文第二段至第三段栏间应加分隔线");
						point3_11.setSolution("");
						point3_11.setTotalScore(0.2);
						point3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_11.setWrongInfoTemplet("当前第二、三段之间未添加分隔线");

						data.Add(point3_11.getResult());
						totalScore += point3_11.getUserScore();
						foreach (string wrong in point3_11.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.11异常" + e.Message);
					}

					try
					{
						// Finds the paragraph by the single-character search text and compares its
						// frame properties for the drop-cap type and the number of lines it spans.
						ScorePoint point3_12 = new ScorePoint("3.12", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "该", 1, new List<string>() { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_12.setDescription("正文第一段应首字下沉2行");
						point3_12.setSolution("");
						point3_12.setTotalScore(0.2);
						point3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_12.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");

						data.Add(point3_12.getResult());
						totalScore += point3_12.getUserScore();
						foreach (string wrong in point3_12.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.12异常" + e.Message);
					}

					try
					{
						// Compares framePr_hSpace, the horizontal gap stored on the same frame as
						// 3.12, without any unit conversion in this method.
						ScorePoint point3_13 = new ScorePoint("3.13", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "该", 1, new List<string>() { "framePr_hSpace" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_13.setDescription("正文第一段首字应距正文0.2厘米");
						point3_13.setSolution("");
						point3_13.setTotalScore(0.2);
						point3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_13.setWrongInfoTemplet("当前正文第一段未设置首字距正文0.2厘米");

						data.Add(point3_13.getResult());
						totalScore += point3_13.getUserScore();
						foreach (string wrong in point3_13.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.13异常" + e.Message);
					}

					try
					{
						JObject paras = new JObject();
						// Two list paragraphs keyed by their opening text. Each must match the
						// answer in both numbering format and level text, which together describe
						// the bullet glyph.
						paras.Add("第一业务主导", 1);
						paras.Add("部门协同", 1);
						ScorePoint point3_14 = new ScorePoint("3.14", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_14.setDescription("“①明确信息系统建设模式”后的两段应设置项目符号");
						point3_14.setSolution("");
						point3_14.setTotalScore(0.5);
						point3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_14.setWrongInfoTemplet("当前段落“{key}……”【项目符号】设置错误");

						data.Add(point3_14.getResult());
						totalScore += point3_14.getUserScore();
						foreach (string wrong in point3_14.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点3.14异常!({e.Message})");
					}

					try
					{
						JObject paras = new JObject();
						paras.Add("业务部门信息", 1);
						paras.Add("核心业务系统项目经费", 1);
						paras.Add("非核心业务系统项目经费", 1);
						// Same bullet comparison as 3.14 over the three paragraphs that follow the
						// second heading item.
						ScorePoint point3_15 = new ScorePoint("3.15", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point3_15.setDescription("“②规范业务系统建设流程……”后的三段应设置项目符号");
						point3_15.setSolution("");
						point3_15.setTotalScore(0.5);
						point3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point3_15.setWrongInfoTemplet("当前段落“{key}……”【项目符号】设置错误");

						data.Add(point3_15.getResult());
						totalScore += point3_15.getUserScore();
						foreach (string wrong in point3_15.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add($"评分点3.15异常!({e.Message})");
					}

					try
					{
						// Finds the table-title paragraph by its text and checks the break type
						// associated with it against the answer.
						ScorePoint point4_1 = new ScorePoint("4.1", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1));
						point4_1.setDescription("应在表题前插入分页符");
						point4_1.setSolution("");
						point4_1.setTotalScore(0.5);
						point4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_1.setWrongInfoTemplet("当前表题前未插入分页符");

						data.Add(point4_1.getResult());
						totalScore += point4_1.getUserScore();
						foreach (string wrong in point4_1.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.1异常" + e.Message);
					}

					try
					{
						// Table title font size, compared through the paragraph's style properties
						// like the heading points.
						ScorePoint point4_2 = new ScorePoint("4.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_2.setDescription("表题（表1.某大学智慧校园建设规划）字号应为四号");
						point4_2.setSolution("");
						point4_2.setTotalScore(0.5);
						point4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_2.setWrongInfoTemplet("当前表题字号未设置正确");

						data.Add(point4_2.getResult());
						totalScore += point4_2.getUserScore();
						foreach (string wrong in point4_2.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.2异常" + e.Message);
					}

					try
					{
						// Compares "b", the bold flag, on the same table-title paragraph.
						ScorePoint point4_3 = new ScorePoint("4.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_3.setDescription("表题应加粗");
						point4_3.setSolution("");
						point4_3.setTotalScore(0.2);
						point4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_3.setWrongInfoTemplet("当前表题未设置为加粗");

						data.Add(point4_3.getResult());
						totalScore += point4_3.getUserScore();
						foreach (string wrong in point4_3.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.3异常" + e.Message);
					}

					try
					{
						ScorePoint point4_4 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// Reads the bottom-bevel preset through the paragraph's style
							// properties and replaces values with that object. The adjustment
							// below then runs on the result before the comparison.
							values = GetPrs.GetParagraphStyleProperties(ref doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_bevelB_prst" }, Common.MatchMode.Text);
							//若为圆形上斜角、顶部棱台，则“relaxedInset”
							if (values["props3d_bevelB_prst"] != null && (values["props3d_bevelB_prst"].ToString() == "circle" || values["props3d_bevelB_prst"].ToString() == "relaxedInset"))
							{
								// Both "circle" and "relaxedInset" are stored as "relaxedInset",
								// so either preset earns the point. For example, a user value of
								// circle against an answer of relaxedInset becomes relaxedInset on
								// both sides and matches.
								values["props3d_bevelB_prst"] = "relaxedInset";
							}
						}, CheckPrs.Mode.EQUAL));
						point4_4.setDescription("表题文本效果应为“底部棱台/松散嵌入”");
						point4_4.setSolution("");
						point4_4.setTotalScore(0.5);
						point4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_4.setWrongInfoTemplet("当前表题文字效果设置错误");

						data.Add(point4_4.getResult());
						totalScore += point4_4.getUserScore();
						foreach (string wrong in point4_4.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.4异常" + e.Message);
					}

					try
					{
						// Bevel height on its own, so a wrong height costs only this point while
						// the preset is judged in 4.4.
						ScorePoint point4_5 = new ScorePoint("4.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_bevelB_h" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_5.setDescription("表题文本效果-底部棱台的高度应为15磅");
						point4_5.setSolution("");
						point4_5.setTotalScore(0.5);
						point4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_5.setWrongInfoTemplet("当前表题文字效果-底部棱台的高度设置错误");

						data.Add(point4_5.getResult());
						totalScore += point4_5.getUserScore();
						foreach (string wrong in point4_5.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.5异常" + e.Message);
					}

					try
					{
						// Extrusion (depth) colour compared as an sRGB value; a scheme-colour
						// depth has no srgbClr value to match.
						ScorePoint point4_6 = new ScorePoint("4.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_extrusionClr_srgbClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_6.setDescription("表题文本效果-深度应为红色（标准色）");
						point4_6.setSolution("");
						point4_6.setTotalScore(0.5);
						point4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_6.setWrongInfoTemplet("当前表题文字效果-深度颜色设置错误");

						data.Add(point4_6.getResult());
						totalScore += point4_6.getUserScore();
						foreach (string wrong in point4_6.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.6异常" + e.Message);
					}

					try
					{
						// Extrusion height compared as stored.
						ScorePoint point4_7 = new ScorePoint("4.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_extrusionH" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_7.setDescription("表题文本效果-深度大小应为10磅");
						point4_7.setSolution("");
						point4_7.setTotalScore(0.5);
						point4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_7.setWrongInfoTemplet("当前表题文字效果-深度大小设置错误");

						data.Add(point4_7.getResult());
						totalScore += point4_7.getUserScore();
						foreach (string wrong in point4_7.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.7异常" + e.Message);
					}

					try
					{
						// Contour colour as an sRGB value, same rule as the depth colour in 4.6.
						ScorePoint point4_8 = new ScorePoint("4.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_contourClr_srgbClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_8.setDescription("表题文本效果-曲面图应为紫色（标准色）");
						point4_8.setSolution("");
						point4_8.setTotalScore(0.5);
						point4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_8.setWrongInfoTemplet("当前表题文字效果-曲面图颜色设置错误");

						data.Add(point4_8.getResult());
						totalScore += point4_8.getUserScore();
						foreach (string wrong in point4_8.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.8异常" + e.Message);
					}

					try
					{
						// Contour width compared as stored.
						ScorePoint point4_9 = new ScorePoint("4.9", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_contourW" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_9.setDescription("表题文本效果-曲面图大小应为1磅");
						point4_9.setSolution("");
						point4_9.setTotalScore(0.5);
						point4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_9.setWrongInfoTemplet("当前表题文字效果-曲面图大小设置错误");

						data.Add(point4_9.getResult());
						totalScore += point4_9.getUserScore();
						foreach (string wrong in point4_9.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.9异常" + e.Message);
					}

					try
					{
						// Preset material compared as a plain value.
						ScorePoint point4_10 = new ScorePoint("4.10", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "某大学智慧校园建设规划", 1, new List<string>() { "props3d_prstMaterial" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
						point4_10.setDescription("表题文本效果-材料应为线框");
						point4_10.setSolution("");
						point4_10.setTotalScore(0.5);
						point4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_10.setWrongInfoTemplet("当前表题文字效果-材料设置错误");

						data.Add(point4_10.getResult());
						totalScore += point4_10.getUserScore();
						foreach (string wrong in point4_10.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.10异常" + e.Message);
					}

					try
					{
						// Glow radius, scheme colour, alpha and saturation must all match. Across
						// 4.11–4.14 only the second numeric argument changes (1, 2, 4, 5),
						// selecting a different cell, while the glow keys stay the same.
						ScorePoint point4_11 = new ScorePoint("4.11", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, 1, CheckPrs.Mode.EQUAL));
						point4_11.setDescription("表1下方智慧应用的文本效果应为“发光/水绿色，11pt发光，个性色5”");
						point4_11.setSolution("");
						point4_11.setTotalScore(0.2);
						point4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_11.setWrongInfoTemplet("当前“智慧应用”文本效果设置错误");

						data.Add(point4_11.getResult());
						totalScore += point4_11.getUserScore();
						foreach (string wrong in point4_11.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.11异常" + e.Message);
					}

					try
					{
						// Same glow check with the second numeric argument set to 2.
						ScorePoint point4_12 = new ScorePoint("4.12", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 1, new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, 1, CheckPrs.Mode.EQUAL));
						point4_12.setDescription("表1下方智慧数据的文本效果应为“发光/水绿色，11pt发光，个性色5”");
						point4_12.setSolution("");
						point4_12.setTotalScore(0.2);
						point4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_12.setWrongInfoTemplet("当前“智慧数据”文本效果设置错误");

						data.Add(point4_12.getResult());
						totalScore += point4_12.getUserScore();
						foreach (string wrong in point4_12.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.12异常" + e.Message);
					}

					try
					{
						// Same glow check with the second numeric argument set to 4.
						ScorePoint point4_13 = new ScorePoint("4.13", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 1, new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, 1, CheckPrs.Mode.EQUAL));
						point4_13.setDescription("表1下方智慧业务的文本效果应为“发光/水绿色，11pt发光，个性色5”");
						point4_13.setSolution("");
						point4_13.setTotalScore(0.2);
						point4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_13.setWrongInfoTemplet("当前“智慧业务”文本效果设置错误");

						data.Add(point4_13.getResult());
						totalScore += point4_13.getUserScore();
						foreach (string wrong in point4_13.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.13异常" + e.Message);
					}

					try
					{
						// Same glow check with the second numeric argument set to 5.
						ScorePoint point4_14 = new ScorePoint("4.14", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 5, 1, new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_alpha_val", "glow_schemeClr_satMod_val" }, 1, CheckPrs.Mode.EQUAL));
						point4_14.setDescription("表1下方智慧支撑的文本效果应为“发光/水绿色，11pt发光，个性色5”");
						point4_14.setSolution("");
						point4_14.setTotalScore(0.2);
						point4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point4_14.setWrongInfoTemplet("当前“智慧支撑”文本效果设置错误");

						data.Add(point4_14.getResult());
						totalScore += point4_14.getUserScore();
						foreach (string wrong in point4_14.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.14异常" + e.Message);
					}

					try
					{
						// Points 5.1–5.4 read one cell each; only the second numeric argument
						// changes (1, 2, 3, 5), with the third fixed at 3. This one compares the
						// shading pattern value shd_val.
						ScorePoint point5_1 = new ScorePoint("5.1", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 1, 3, new List<string>() { "shd_val" }, CheckPrs.Mode.EQUAL));
						point5_1.setDescription("表1第一行底纹应为“图案/10%”");
						point5_1.setSolution("");
						point5_1.setTotalScore(0.5);
						point5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_1.setWrongInfoTemplet("当前第一行底纹未设置正确");

						data.Add(point5_1.getResult());
						totalScore += point5_1.getUserScore();
						foreach (string wrong in point5_1.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.1异常" + e.Message);
					}

					try
					{
						// Compares both the fill and the theme fill, so a colour picked from the
						// theme and a typed colour with the same look can still differ.
						ScorePoint point5_2 = new ScorePoint("5.2", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 2, 3, new List<string>() { "shd_fill","shd_themeFill" }, CheckPrs.Mode.EQUAL));
						point5_2.setDescription("表1第二行底纹应为“橙色，个性色6，淡色80%”");
						point5_2.setSolution("");
						point5_2.setTotalScore(0.5);
						point5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_2.setWrongInfoTemplet("当前第二行底纹未设置正确");

						data.Add(point5_2.getResult());
						totalScore += point5_2.getUserScore();
						foreach (string wrong in point5_2.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.2异常" + e.Message);
					}

					try
					{
						// Same fill pair for the cell selected with second argument 3.
						ScorePoint point5_3 = new ScorePoint("5.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 3, 3, new List<string>() { "shd_fill", "shd_themeFill" }, CheckPrs.Mode.EQUAL));
						point5_3.setDescription("表1第三行底纹应为填充“白色，背景1，深色5%”");
						point5_3.setSolution("");
						point5_3.setTotalScore(0.5);
						point5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_3.setWrongInfoTemplet("当前第三行底纹未设置正确");

						data.Add(point5_3.getResult());
						totalScore += point5_3.getUserScore();
						foreach (string wrong in point5_3.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.3异常" + e.Message);
					}

					try
					{
						// Same fill pair for the cell selected with second argument 5.
						ScorePoint point5_4 = new ScorePoint("5.4", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 5, 3, new List<string>() { "shd_fill", "shd_themeFill" }, CheckPrs.Mode.EQUAL));
						point5_4.setDescription("表1最后一行的底纹应为“茶色，背景2”");
						point5_4.setSolution("");
						point5_4.setTotalScore(0.5);
						point5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_4.setWrongInfoTemplet("当前最后一行底纹未设置正确");

						data.Add(point5_4.getResult());
						totalScore += point5_4.getUserScore();
						foreach (string wrong in point5_4.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.4异常" + e.Message);
					}

					try
					{
						ScorePoint point5_5 = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// Reads the table-level border styles once. They are the defaults for
							// any side a cell leaves unset.
							JObject tblprs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblPr_tblBorders_top_val", "tblPr_tblBorders_left_val", "tblPr_tblBorders_right_val", "tblPr_tblBorders_bottom_val" }, true);
							JObject tcprs;
							// The three cells checked; they become the row-1 labels used as keys
							// in values.
							List<int> cols = new List<int>() { 2, 4, 5 };
							foreach (int col in cols)
							{
								// Reads the four border-style values set directly on the cell. A
								// side missing here is filled from the table level below.
								tcprs = GetPrs.GetTableCellProperties(ref doc, 1, 1, col, new List<string>() { "tcBorders_top_val", "tcBorders_left_val", "tcBorders_bottom_val", "tcBorders_right_val" });
								// A cell value wins over the table value. For example, if the cell
								// has no top border but the table's top is "single", the cell's
								// top becomes "single". If both are missing, the key stays null.
								if (tcprs["tcBorders_top_val"] == null && tblprs["tblPr_tblBorders_top_val"] != null)
								{
									tcprs["tcBorders_top_val"] = tblprs["tblPr_tblBorders_top_val"];
								}
								if (tcprs["tcBorders_left_val"] == null && tblprs["tblPr_tblBorders_left_val"] != null)
								{
									tcprs["tcBorders_left_val"] = tblprs["tblPr_tblBorders_left_val"];
								}
								if (tcprs["tcBorders_bottom_val"] == null && tblprs["tblPr_tblBorders_bottom_val"] != null)
								{
									tcprs["tcBorders_bottom_val"] = tblprs["tblPr_tblBorders_bottom_val"];
								}
								if (tcprs["tcBorders_right_val"] == null && tblprs["tblPr_tblBorders_right_val"] != null)
								{
									tcprs["tcBorders_right_val"] = tblprs["tblPr_tblBorders_right_val"];
								}

								// Each cell's four values are nested under a label such as "1行2列".
								// Both documents must produce the same nested objects to match.
								values.Add("1行" + col.ToString() + "列", tcprs);
							}
						}, CheckPrs.Mode.EQUAL));
						point5_5.setDescription("表1两侧的3列边框应为单实线");
						point5_5.setSolution("");
						point5_5.setTotalScore(0.5);
						point5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_5.setWrongInfoTemplet("当前3列边框未设置为单实线");

						data.Add(point5_5.getResult());
						totalScore += point5_5.getUserScore();
						foreach (string wrong in point5_5.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.5异常" + e.Message);
					}

					try
					{
						ScorePoint point5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
						{
							// Table-level border sizes are read once as fallbacks for cell sides
							// that carry no size.
							JObject tblprs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblPr_tblBorders_top_sz", "tblPr_tblBorders_left_sz", "tblPr_tblBorders_right_sz", "tblPr_tblBorders_bottom_sz" }, true);
							JObject tcprs;
							// The initial object is replaced at the top of every loop iteration,
							// so each column gets its own object.
							JObject szs = new JObject();
							List<int> cols = new List<int>() { 2, 4, 5 };
							foreach (int col in cols)
							{
								szs = new JObject();
								// Reads each cell's border sizes and styles together so that a
								// "nil" style can override whatever size is stored.
								tcprs = GetPrs.GetTableCellProperties(ref doc, 1, 1, col, new List<string>() { "tcBorders_top_sz", "tcBorders_left_sz", "tcBorders_bottom_sz", "tcBorders_right_sz", "tcBorders_top_val", "tcBorders_left_val", "tcBorders_bottom_val", "tcBorders_right_val" });
								// A "nil" top border is recorded as "none" whatever its size, so a
								// removed border never compares equal to a sized one.
								if (tcprs["tcBorders_top_val"] != null && tcprs["tcBorders_top_val"].ToString() == "nil")
								{
									szs["top_sz"] = "none";
								}
								else if (tcprs["tcBorders_top_sz"] == null && tblprs["tblPr_tblBorders_top_sz"] != null)
								{
									// The table-level sz is divided by 8: border sizes are stored
									// in eighths of a point, so "4" becomes 0.5. Cell-level sizes
									// in the else branch are used as returned.
									tcprs["tcBorders_top_sz"] = Common.String2Double(tblprs["tblPr_tblBorders_top_sz"].ToString())/8;
									szs["top_sz"] = tcprs["tcBorders_top_sz"].ToString();
								}
								else
								{
									// The cell's own size is used whenever the cell sets one, even
									// if the table also does.
									szs["top_sz"]= tcprs["tcBorders_top_sz"].ToString();
								}

								// Same nil / fallback / own-size order for the left side.
								if (tcprs["tcBorders_left_val"] != null && tcprs["tcBorders_left_val"].ToString() == "nil")
								{
									szs["left_sz"] = "none";
								}
								else if (tcprs["tcBorders_left_sz"] == null && tblprs["tblPr_tblBorders_left_sz"] != null)
								{
									tcprs["tcBorders_left_sz"] = Common.String2Double(tblprs["tblPr_tblBorders_left_sz"].ToString()) / 8;
									szs["left_sz"] = tcprs["tcBorders_left_sz"].ToString();
								}
								else
								{
									szs["left_sz"] = tcprs["tcBorders_left_sz"].ToString();
								}

								// Same order for the bottom side.
								if (tcprs["tcBorders_bottom_val"] != null && tcprs["tcBorders_bottom_val"].ToString() == "nil")
								{
									szs["bottom_sz"] = "none";
								}
								else if (tcprs["tcBorders_bottom_sz"] == null && tblprs["tblPr_tblBorders_bottom_sz"] != null)
								{
									tcprs["tcBorders_bottom_sz"] = Common.String2Double(tblprs["tblPr_tblBorders_bottom_sz"].ToString()) / 8;
									szs["bottom_sz"] = tcprs["tcBorders_bottom_sz"].ToString();
								}
								else
								{
									szs["bottom_sz"] = tcprs["tcBorders_bottom_sz"].ToString();
								}

								// Same order for the right side.
								if (tcprs["tcBorders_right_val"] != null && tcprs["tcBorders_right_val"].ToString() == "nil")
								{
									szs["right_sz"] = "none";
								}
								else if (tcprs["tcBorders_right_sz"] == null && tblprs["tblPr_tblBorders_right_sz"] != null)
								{
									tcprs["tcBorders_right_sz"] = Common.String2Double(tblprs["tblPr_tblBorders_right_sz"].ToString()) / 8;
									szs["right_sz"] = tcprs["tcBorders_right_sz"].ToString();
								}
								else
								{
									szs["right_sz"] = tcprs["tcBorders_right_sz"].ToString();
								}

								// Only the normalised sizes go into values; the style values read
								// above served only to detect "nil".
								values.Add("1行" + col.ToString() + "列", szs);
							}
						}, CheckPrs.Mode.EQUAL));
						point5_6.setDescription("表1两侧的3列边框应为0.5磅");
						point5_6.setSolution("");
						point5_6.setTotalScore(0.5);
						point5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						point5_6.setWrongInfoTemplet("当前3列边框未设置为0.5磅");

						data.Add(point5_6.getResult());
						totalScore += point5_6.getUserScore();
						foreach (string wrong in point5_6.getWrongInfo())
						{
							wrongInfo.Add(wrong);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.6异常" + e.Message);
					}
					// The answer document is closed after its last use and before the user
					// document, mirroring the order they were opened.
					Common.Close(ref answer_doc);
				}
				// Closed whenever it was opened, whether or not the answer document opened.
				Common.Close(ref user_doc);
			}

			// data, OpenDocErrors and WrongInfo are added only when non-empty, so readers of the
			// result must treat a missing key as an empty list.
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
			// Count is the number of points that completed, not the number attempted, and Score is
			// the sum their results carried. Style is always the fixed string "Table".
			result.Add("Count", data.Count);
			result.Add("Score", totalScore);
			result.Add("Style", "Table");

			// The same result object is returned each time, so a second call on this instance
			// would try to add the same keys again.
			return result;
		}
	}
}
