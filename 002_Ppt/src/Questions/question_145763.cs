/*
 * Grades a submitted PowerPoint file against an answer file over 49 scoring points, numbered 2.1
 * to 12.1. Check opens the user document and then the answer document through Common.OpenDoc, and
 * runs the points in a fixed order only when both opened. Each point sits in its own try/catch. It
 * builds a ScorePoint from a CheckPrs result, gives it a description, weight, message template and
 * marking mode, then appends its result to data, adds its score to totalScore and copies its
 * messages to wrongInfo. Many points hand the checker a GetPrs.GetPropertiesDelegate that reduces
 * a document to a small JObject of normalised keys. The instance fields collect everything across
 * the call and are packed into the returned JObject at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Dml = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.ChartDrawing;
using PresentationFormat = DocumentFormat.OpenXml.Presentation;

namespace Ppt
{
    namespace Questions
    {
		class question_145763
		{
			/// <summary>
			/// Running sum of getUserScore over every point that completed. The setTotalScore
			/// weights of the 49 points add up to 20, for example 0.5 + 0.5 for 2.1 and 2.2 through
			/// 0.5 for 12.1. The sum is written to results as "Score" even when no document opened,
			/// in which case it stays 0.
			/// </summary>
			private double totalScore = 0;
			/// <summary>
			/// Object that Check returns. It gets "data", "OpenDocErrors" and "WrongInfo" only when
			/// these are non-empty, and always gets "Score", "Count" and "Style". No field is reset
			/// after construction, so one instance carries the state of a single Check call.
			/// </summary>
			private JObject results = new JObject();
			/// <summary>
			/// Holds one entry per point whose ScorePoint reached getResult. A point that throws
			/// before that line adds nothing, so the "Count" written at the end can be below 49.
			/// </summary>
			private JArray data = new JArray();
			/// <summary>
			/// Collects the errors that Common.OpenDoc yields for either document, user document
			/// first, then answer document.
			/// </summary>
			JArray openDocErrors = new JArray();
			/// <summary>
			/// Messages for the student, in point order: the getWrongInfo strings of each completed
			/// point, plus one "评分点x.y异常!(message)" line for each point that threw.
			/// </summary>
			JArray wrongInfo = new JArray();
			/// <summary>
			/// Passed to Common.OpenDoc together with the user path. answer_file holds the same
			/// name, so both OpenDoc calls receive identical file-name arguments.
			/// </summary>
			private const string user_file = "PPT.pptx";
			private const string answer_file = "PPT.pptx";
			/// <summary>
			/// Assigned by reference inside Common.OpenDoc. If it is still null after that call, no
			/// point runs.
			/// </summary>
			private PresentationDocument user_doc;
			/// <summary>
			/// Opened only after user_doc is non-null, and closed once every point has run.
			/// </summary>
			private PresentationDocument answer_doc;

			/// <summary>
			/// Returns the constant "available" without looking at any state or input.
			/// </summary>
			public string Availability()
			{
				return "available";
			}

			/// <summary>
			/// Opens both documents, runs the points 2.1 to 12.1 in order, closes the documents and
			/// builds the result. A JObject is returned even when nothing could be opened; it then
			/// has Score 0 and Count 0, plus OpenDocErrors if OpenDoc reported any.
			/// </summary>
			public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
			{
				// OpenDoc yields a sequence of errors and sets user_doc through ref. The errors
				// are gathered before the null test, so they are reported even when opening
				// failed.
				foreach (var error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
				{
					openDocErrors.Add(error);
				}
				// With a null user document the answer document is never opened and control goes
				// straight to the result assembly. No point contributes data or messages in that
				// case.
				if (user_doc != null)
				{
						// The answer document is opened in the same way. Its errors follow those
						// of the user document in openDocErrors.
						foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
						{
							openDocErrors.Add(error);
						}

						// All 49 points and the answer_doc.Close call run only inside this block.
						// A null answer document therefore skips every point but still reaches
						// user_doc.Close.
						if (answer_doc != null)
						{
							// Every point uses this shape. Any exception, such as a missing
							// element, a null lookup or a failed parse, is caught here, so it
							// costs only this point. The catch writes the point number and
							// exception message to wrongInfo and adds nothing to data or
							// totalScore.
							try
							{
								// Compares the theme of the two documents in CheckMode.Equal. The
								// empty string argument is passed through unchanged.
								ScorePoint s1 = new ScorePoint("2.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应为文档应用主题“员工培训主题.thmx”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								// {userValue} in a template is used only by points 2.1, 2.2 and
								// 9.1; all other points use fixed text.
								s1.setWrongInfoTemplet("当前主题为“{userValue}”");
								// Every point in this method uses this same marking mode, so
								// changing it for one point makes that point differ from the rest.
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								// getResult, getUserScore and getWrongInfo are read only after all
								// setters have run, so the weight, template and marking mode are
								// in place before any output is taken from the ScorePoint.
								data.Add(s1.getResult());
								// For example, if getUserScore returns 0.5 here and 0 for 2.2,
								// totalScore is 0.5 after those two points.
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								// The point number in this literal must match the ScorePoint id
								// above it, because it is the only trace of a failed point in the
								// output.
								wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
							}


							try
							{
								// Builds a one-key object: the FontScheme element's local name
								// ("fontScheme" in DrawingML) mapped to the text of its name
								// attribute. A theme without ThemeElements or FontScheme throws
								// NullReferenceException, which the catch reports as a 2.2
								// exception.
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									FontScheme fs = Common.GetTheme(ref doc, "").ThemeElements.FontScheme;
									temp.Add(fs.LocalName, fs.Name.ToString());
									return temp;
								};
								// The delegate takes the document as a parameter, so one
								// definition serves whichever document
								// CheckOpenXmlElementProperties passes to it. The null argument is
								// passed as-is, and the comparison runs in Equal mode.
								ScorePoint s1 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, a1, null, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应为文档应用ArialBlack-Arial的主题字体");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前主题字体为“{userValue}”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
							}




							try
							{
								// Uses the "image_hash" key with CheckMode.CheckImage on slide 2,
								// inside the area given by the four numeric arguments. 3.2 and 3.3
								// reuse the same area.
								ScorePoint s1 = new ScorePoint("3.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc,2, 0, 0,12192000,6858000,new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
								s1.setDescription("“PPT.pptx”中，第2张幻灯片中应插入图片“欢迎图片.jpg”");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前未插入图片“欢迎图片.jpg”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
							}


							try
							{
								// Same slide and area as 3.1, but compares the preset geometry key
								// and the line's sRGB colour key in Equal mode, rather than the
								// image hash.
								ScorePoint s1 = new ScorePoint("3.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc,ref answer_doc,2, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应为第2张幻灯片中的图片应用“棱台形椭圆,黑色”的图片样式");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前图片未设置“棱台形椭圆,黑色”样式");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
							}


							try
							{
								// Produces "pic_pos" = true only when the picture's right edge
								// lies at or left of the x offset of the shape found with the text
								// "欢迎" on slide 2.
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									JObject temp3 = new JObject();
									// Picture properties of slide 2 within the same area as 3.1.
									// The final null argument is passed through unchanged.
									temp2 = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 0, 0, 12192000, 6858000, null);
									// Shape properties of slide 2 for the shape matched by "欢迎".
									// The result is keyed with the "2_" slide prefix, as the
									// lookup of "2_sp_spPr_xfrm_off_x" below shows.
									temp3 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "欢迎", "", null, 1, null);
									// All three keys must be present. If any is missing, temp
									// stays empty and no parse is attempted.
									if (temp2["pic_spPr_xfrm_off_x"] != null && temp2["pic_spPr_xfrm_ext_cx"] != null && temp3["2_sp_spPr_xfrm_off_x"] != null)
									{
										int position = int.Parse(temp3["2_sp_spPr_xfrm_off_x"].ToString());
										// The picture's right edge is off_x + ext_cx. For example,
										// off_x 500000 and cx 3000000 give 3500000; a text x of
										// 4000000 passes, while 3400000 does not.
										if ((int.Parse(temp2["pic_spPr_xfrm_off_x"].ToString()) + int.Parse(temp2["pic_spPr_xfrm_ext_cx"].ToString())) <= position)
										{
											// No false entry is written when the test fails; the
											// key is simply absent from temp.
											temp.Add("pic_pos", true);
										}
									}
									// The result is empty, or it holds only pic_pos, so the
									// comparison depends on that single key.
									return temp;
								};

								ScorePoint s1 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应将第2张幻灯片中的图片和文本置于适合的位置");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前图片没有位于文本“欢迎”的左侧");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp2 = new JObject();
									// Starts from the SmartArt layout-part properties of slide 3
									// and then merges in its data-model properties.
									temp2 = GetPrs.GetSmartArtLayoutPart(ref doc,3,0,0,12192000,6858000,1);
									foreach (var item in GetPrs.GetSmartArtData(ref doc, 3, 0, 0, 12192000, 6858000, 1))
									{
										// JObject.Add throws on a key that already exists. A key
										// shared by the layout result and the data result
										// therefore ends 4.1 as an exception instead of being
										// overwritten.
										temp2.Add(item.Key, item.Value);
									}
									return temp2;
								};
								// Both merged property sets go through
								// CheckOpenXmlElementProperties in Equal mode, so every key in
								// them takes part in the comparison.
								ScorePoint s1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中的项目符号列表应转换为“降序基本块列表”的SmartArt图形");
								s1.setSolution("");
								s1.setTotalScore(0.8);
								s1.setWrongInfoTemplet("当前项目符号列表未转换为布局为“降序基本块列表”的SmartArt图形");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
							}


							try
							{
								// Checks the hyperlink key "0_0_hlink" of the SmartArt on slide 3.
								// Points 4.2 to 4.8 differ only in the index "0_0" to "0_6", their
								// texts and the target slide in their descriptions. Their area
								// arguments differ from the ones 4.1 uses for the same slide.
								ScorePoint s1 = new ScorePoint("4.2", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_0_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“公司历史/公司展望”的形状应设置超链接，链接到第4张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“公司历史/公司展望”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
							}



							try
							{
								// Second SmartArt entry, index "0_1", with the same slide and area
								// as 4.2.
								ScorePoint s1 = new ScorePoint("4.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 3, 0, 0, 12552000, 7218000, 1, new List<string> { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“公司组织架构介绍”的形状应设置超链接，链接到第5张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“公司组织结构介绍”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
							}



							try
							{
								// Third entry, index "0_2".
								ScorePoint s1 = new ScorePoint("4.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“公司政策”的形状应设置超链接，链接到第6张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“公司政策”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
							}


							try
							{
								// Fourth entry, index "0_3".
								ScorePoint s1 = new ScorePoint("4.5", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_3_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“福利”的形状应设置超链接，链接到第7张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“福利”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
							}




							try
							{
								// Fifth entry, index "0_4".
								ScorePoint s1 = new ScorePoint("4.6", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_4_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“绩效考核”的形状应设置超链接，链接到第8张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“绩效考核”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
							}




							try
							{
								// Sixth entry, index "0_5".
								ScorePoint s1 = new ScorePoint("4.7", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_5_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“如何做好新工作”的形状应设置超链接，链接到第9张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“如何做好新工作”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
							}




							try
							{
								// Seventh entry, index "0_6". The description names slide 11, not
								// slide 10.
								ScorePoint s1 = new ScorePoint("4.8", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc,ref answer_doc,3,0,0,12552000,7218000,1,new List<string> { "0_6_hlink" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第3张幻灯片中包含文本“经验分享”的形状应设置超链接，链接到第11张幻灯片");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt中包含文本“经验分享”的形状的超链接未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
							}


							try
							{
								// Combines the SmartArt layout-part properties of slide 5 with a
								// name test on the graphic frame that holds the SmartArt.
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp2 = new JObject();
									temp2 = GetPrs.GetSmartArtLayoutPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
									// The frame is fetched separately because the layout-part
									// result does not carry the frame's non-visual name.
									PresentationFormat.GraphicFrame openXmlElementPPT = Common.GetGraphicFrameOfSmartArt(ref doc, 5, 0, 0, 12192000, 6858000, 1);
									// The "== true" comparison turns a null from the ?. chain into
									// false, so a frame lacking these properties just skips the
									// name key.
									if (openXmlElementPPT != null && openXmlElementPPT.NonVisualGraphicFrameProperties?.NonVisualDrawingProperties?.Name.ToString().Contains("内容") == true)
									{
										// The value is the constant "内容" whatever the full name
										// is. A frame named "内容 3", for example, yields "内容", so
										// only the presence of that substring is compared.
										temp2.Add("graphicFrame_nvGraphicFramePr_cNvPr_name", "内容");
									}
									return temp2;
								};

								ScorePoint s1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第5张幻灯片中的项目符号列表应转换为“组织结构图”的SmartArt图形");
								s1.setSolution("");
								s1.setTotalScore(0.8);
								s1.setWrongInfoTemplet("当前项目符号列表未转换为布局为“组织结构图”的SmartArt图形");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the assistant flags at "0_0_5_asst" and "0_0_6_asst" in
								// the slide 5 SmartArt data, using a wider area than 5.1.
								ScorePoint s1 = new ScorePoint("5.2", CheckPrs.CheckSmartArtData(ref user_doc,ref answer_doc,5,-360000,-360000,12552000,7218000,1,new List<string> { "0_0_5_asst", "0_0_6_asst" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第5张幻灯片SmartArt图形中“监事会”和“总经理”的级别应为“助理”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前SmartArt中“监事会”和“总经理”的级别未设置为“助理”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the two entries "0_0_1_0" and "0_0_1_1" of the same
								// SmartArt data, with the same area as 5.2.
								ScorePoint s1 = new ScorePoint("5.3", CheckPrs.CheckSmartArtData(ref user_doc,ref answer_doc,5,-360000,-360000,12552000,7218000,1,new List<string> { "0_0_1_0", "0_0_1_1" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第5张幻灯片SmartArt图形中“采购部”下方应存在“北区”和“南区”两个形状，分支布局为“标准”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前SmartArt中的“采购部”下方未添加“北区”和“南区”两个形状");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
							}




							try
							{
								// Compares the filter and transition of animation 1 on the
								// SmartArt of slide 5. The empty string, null and the 1, 1 and {1}
								// arguments are passed as given.
								ScorePoint s1 = new ScorePoint("5.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc,ref answer_doc,5,"",null,1,1,new List<int> { 1 }, new List<string> { "1_animEffect_filter", "1_animEffect_transition" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第5张幻灯片SmartArt图形应添加“淡出”的进入动画效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前SmartArt未设置“淡出”动画效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
							}





							try
							{
								// Same call as 5.4, but compares the build key
								// "1_bldGraphic_bldSub_bldDgm_bld" instead of the effect keys.
								ScorePoint s1 = new ScorePoint("5.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第5张幻灯片SmartArt图形的动画效果选项应为“一次级别”");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前SmartArt的动画效果选项未设置为“一次级别”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									// Starts from the series layout of the chart on slide 9 and
									// merges in its data. As in 4.1, a key present in both throws
									// in JObject.Add and ends 6.1 as an exception.
									temp = GetPrs.GetChartSeriesLayout(ref doc, 9, 0, 0, 12192000, 6858000, 1, "", 0);
									foreach (var item in GetPrs.GetChartData(ref doc, 9, 0, 0, 12192000, 6858000, 1, "", 0))
									{
										temp.Add(item.Key, item.Value);
									}
									// Normalises the grouping value. Any value containing
									// "stacked" or "standard" becomes true, so "standard",
									// "stacked" and also "percentStacked" all compare equal to
									// each other.
									if (temp["0_grouping_val"] != null)
									{
										if (temp["0_grouping_val"].ToString().Contains("stacked") || temp["0_grouping_val"].ToString().Contains("standard"))
										{
											// Other grouping values, or a missing key, are left as
											// found and compared as raw text.
											temp["0_grouping_val"] = true;
										}
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中应存在以“学习曲线.xlsx”文档中的数据为数据源的折线图");
								s1.setSolution("");
								s1.setTotalScore(1);
								s1.setWrongInfoTemplet("当前未插入类型为“折线图”的图表");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									// Takes the first Chart child of the chart space on slide 9. A
									// null chart space or a missing chart leaves temp empty.
									ChartSpace chartSpace = Common.GetChartSpace(ref doc, 9, 0, 0, 12192000, 6858000, 1);
									DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartSpace?.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
									if (chart != null)
									{
										if (chart.Title != null)
										{
											// Stores the title's inner text when a title element
											// exists, and false otherwise. Both "title" and
											// "legend" are written whenever a chart is found.
											temp.Add("title", chart.Title.InnerText);
										}
										else
										{
											temp.Add("title", false);
										}
										if (chart.Legend != null)
										{
											// Records only whether a legend element exists, not
											// its position or format.
											temp.Add("legend", true);
										}
										else
										{
											temp.Add("legend", false);
										}
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中的图表应不显示图表标题和图例");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前图表的标题和图例未设置为“无”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									var v = Common.GetChartSpace(ref doc, 9, 0, 0, 12192000, 6858000, 1);
									// Proceeds only if the chart space has a plot area; otherwise
									// the result is empty.
									if (v != null && v.Descendants<PlotArea>().Any())
									{
										// Picks the first value axis in the first plot area whose
										// axis position is "l". A value axis without an
										// AxisPosition element throws inside the Where, which the
										// catch reports as a 6.3 exception.
										ValueAxis va = v.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
										if (va != null)
										{
											// Flattens every attribute of the axis into temp2
											// under keys that start with the axis local name, such
											// as "valAx_majorUnit_val".
											Common.GetAllAttributes(va, va.LocalName, ref temp2);
											if (temp2["valAx_majorUnit_val"] != null)
											{
												temp.Add("valAx_majorUnit_val", temp2["valAx_majorUnit_val"]);
											}
											else
											{
												// A missing major unit is treated as "1", so an axis
												// with no explicit unit compares equal to an answer
												// whose unit is 1.
												temp.Add("valAx_majorUnit_val", "1");
											}
											if (temp2["valAx_delete_val"] != null)
											{
												// An explicit delete value is copied as found.
												temp.Add("valAx_delete_val", temp2["valAx_delete_val"]);
											}
											else if (va.ChartShapeProperties != null && va.ChartShapeProperties.Descendants<NoFill>().Any())
											{
												// Without a delete attribute, a no-fill axis shape
												// is counted as a deleted axis ("1"). If neither
												// holds, the key is left out entirely.
												temp["valAx_delete_val"] = "1";
											}
										}
									}
									return temp;
								};
								ScorePoint s1 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中的图表垂直轴的主要刻度单位为1，且不显示垂直轴");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前图表垂直轴的主要刻度单位未设置为“1”，或者未设置不显示垂直轴");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Reads the chart's graphic frame on slide 9. Its width and
									// height are the denominators of the position test below.
									PresentationFormat.GraphicFrame graphicFrame1 = Common.GetGraphicFrameOfChart(ref doc, 9, 0, 0, 12192000, 6858000,1);
									if (graphicFrame1 != null)
									{
										// The extents are parsed as int, so a value above
										// int.MaxValue throws OverflowException and is reported as
										// a 6.4 exception.
										int graphFrameCx = int.Parse(graphicFrame1.Transform.Extents.Cx.ToString());
										int graphFrameCy = int.Parse(graphicFrame1.Transform.Extents.Cy.ToString());
										// Picks the first chart-drawing user shape whose name
										// contains either "星形: 五角" or "五角星". Without a chart part,
										// drawing part or user shapes, the ?. chain yields null
										// and the result stays empty.
										DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape shape = Common.GetChartPart(ref doc, 9, 0, 0, 12192000, 6858000, 1)?.ChartDrawingPart?.UserShapes?.Descendants<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().Where(sp => sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("星形: 五角") || sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("五角星")).FirstOrDefault();
										if (shape != null)
										{
											// Flattens the shape's attributes into temp2 with keys
											// prefixed by the shape's local name, "sp".
											Common.GetAllAttributes(shape, shape.LocalName, ref temp2);
											Console.WriteLine(temp2);
											List<string> keys = new List<string>();
											keys.Add("sp_spPr_prstGeom_prst");
											keys.Add("sp_style_lnRef_idx");
											keys.Add("sp_style_lnRef_schemeClr_val");
											keys.Add("sp_style_fillRef_idx");
											keys.Add("sp_style_fillRef_schemeClr_val");
											keys.Add("sp_style_effectRef_idx");
											keys.Add("sp_style_effectRef_schemeClr_val");
											// Copies only the listed geometry and style-reference
											// keys that are present. Absent keys are left out
											// rather than set to null.
											foreach (string key in keys)
											{
												if (temp2[key] != null)
												{
													temp.Add(key, temp2[key]);
												}
											}
											// These two keys are read without a null test, so a
											// shape with no xfrm offset throws here and ends 6.4
											// as an exception.
											float offx = float.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
											float offy = float.Parse(temp2["sp_spPr_xfrm_off_y"].ToString());
											// offx is a float, so the division is not truncated.
											// With a frame width of 8000000 and x 6000000 the
											// ratio is 0.75 > 0.7; with a height of 5000000 and y
											// 500000 it is 0.1 < 0.2, so "pos" is written.
											if (offx / graphFrameCx > 0.7 && offy / graphFrameCy < 0.2)
											{
												temp.Add("pos", true);
											}
										}
									}
									return temp;
								};
								ScorePoint s1 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中图表数据系列的右上方应插入正五角星形状，并应用“强烈效果-橙色，强调颜色3”的形状样式");
								s1.setSolution("");
								s1.setTotalScore(0.4);
								s1.setWrongInfoTemplet("当前图表内未插入“五角星”形状，或者五角星的形状样式未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									// Reads animation 1 of the chart on slide 9. Only its
									// transition and filter are copied into the compared object.
									JObject temp2 = GetPrs.GetChartAnimationsR(ref doc, 9, 0, 0, 12192000, 6858000,  1, 1, new List<int> { 1 });
									if (temp2["1_animEffect_transition"] != null)
									{
										temp.Add("1_animEffect_transition", temp2["1_animEffect_transition"]);
									}
									if (temp2["1_animEffect_filter"] != null)
									{
										// Any filter containing "wipe" is reduced to plain "wipe".
										// For example, "wipe(left)" becomes "wipe", so 7.1 ignores
										// direction, which 7.2 compares through the full filter
										// value.
										temp.Add("1_animEffect_filter", temp2["1_animEffect_filter"].ToString().Contains("wipe")? "wipe" : temp2["1_animEffect_filter"].ToString());
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中的图表应添加“擦除”的进入动画效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前图表未添加“擦除”动画效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the unreduced "1_animEffect_filter" of the chart
								// animation, using a different area from 7.1.
								ScorePoint s1 = new ScorePoint("7.2", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc,ref answer_doc,9,-360000,-360000,12552000,7218000,1,1, new List<int> { 1 }, new List<string> { "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中图表的动画效果方向应为“自左侧”");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前图表的动画效果方向未设置为“自左侧”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the chart build key "1_bldGraphic_bldSub_bldChart_bld"
								// with the same arguments as 7.2.
								ScorePoint s1 = new ScorePoint("7.3", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc,ref answer_doc, 9, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_bldGraphic_bldSub_bldChart_bld" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第9张幻灯片中图表的动画效果序列应为“按系列”");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前图表的动画效果未设置“按系列”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the chart build-step key of the set behaviour's target
								// element for animation 1, with the same arguments as 7.2.
								ScorePoint s1 = new ScorePoint("7.4", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 9, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应删除第9张幻灯片中图表背景部分的动画");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前图表背景部分的动画未删除");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
							}




							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Fetches only the four xfrm keys of the first "Freeform"
									// shape on slide 10. They arrive with the "10_" slide prefix.
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "", "", new List<string> { "Freeform" }, 1, new List<string> { "10_sp_spPr_xfrm_off_x", "10_sp_spPr_xfrm_off_y", "10_sp_spPr_xfrm_ext_cx", "10_sp_spPr_xfrm_ext_cy" });
									// HasValues guards only against an empty result. If just some
									// of the four keys are present, a missing one throws in
									// ToString and ends 8.1 as an exception.
									if (temp2.HasValues)
									{
										int offx = int.Parse(temp2["10_sp_spPr_xfrm_off_x"].ToString());
										int offy = int.Parse(temp2["10_sp_spPr_xfrm_off_y"].ToString());
										int extcx = int.Parse(temp2["10_sp_spPr_xfrm_ext_cx"].ToString());
										int extcy = int.Parse(temp2["10_sp_spPr_xfrm_ext_cy"].ToString());
										// Any change to either offset coordinate away from the
										// fixed values listed adds the flag. When both match
										// exactly, no key is written.
										if (offx != 2519412 || offy != 1257303) 
										{
											temp.Add("Freeform_off", true);
										}
										// The same applies to the size. For example, a width of
										// 3728988 with a height of 1735284 already adds
										// "Freeform_ext".
										if (extcx != 3728988 || extcy != 1735283)
										{
											temp.Add("Freeform_ext", true);
										}
									}
									// temp2 is overwritten for each shape, so each lookup stands
									// alone. The shape is now matched by the text "了解" instead of
									// by kind.
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "了解", "", null, 1, new List<string> { "10_sp_spPr_xfrm_off_x", "10_sp_spPr_xfrm_off_y", "10_sp_spPr_xfrm_ext_cx", "10_sp_spPr_xfrm_ext_cy" });
									if (temp2.HasValues)
									{
										int offx = int.Parse(temp2["10_sp_spPr_xfrm_off_x"].ToString());
										int offy = int.Parse(temp2["10_sp_spPr_xfrm_off_y"].ToString());
										int extcx = int.Parse(temp2["10_sp_spPr_xfrm_ext_cx"].ToString());
										int extcy = int.Parse(temp2["10_sp_spPr_xfrm_ext_cy"].ToString());
										if (offx != 1756489 || offy != 3246822)
										{
											temp.Add("了解_off", true);
										}
										if (extcx != 1753651 || extcy != 916618)
										{
											temp.Add("了解_ext", true);
										}
									}
									// Same test for the shape with "开始熟悉". It checks its own
									// offsets, but the same size values as "了解".
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "开始熟悉", "", null, 1, new List<string> { "10_sp_spPr_xfrm_off_x", "10_sp_spPr_xfrm_off_y", "10_sp_spPr_xfrm_ext_cx", "10_sp_spPr_xfrm_ext_cy" });
									if (temp2.HasValues)
									{
										int offx = int.Parse(temp2["10_sp_spPr_xfrm_off_x"].ToString());
										int offy = int.Parse(temp2["10_sp_spPr_xfrm_off_y"].ToString());
										int extcx = int.Parse(temp2["10_sp_spPr_xfrm_ext_cx"].ToString());
										int extcy = int.Parse(temp2["10_sp_spPr_xfrm_ext_cy"].ToString());
										if (offx != 4191005 || offy != 2457450)
										{
											temp.Add("开始熟悉_off", true);
										}
										if (extcx != 1753651 || extcy != 916618)
										{
											temp.Add("开始熟悉_ext", true);
										}
									}
									// Same test for "达到精通", with its own offset and size values.
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "达到精通", "", null, 1, new List<string> { "10_sp_spPr_xfrm_off_x", "10_sp_spPr_xfrm_off_y", "10_sp_spPr_xfrm_ext_cx", "10_sp_spPr_xfrm_ext_cy" });
									if (temp2.HasValues)
									{
										int offx = int.Parse(temp2["10_sp_spPr_xfrm_off_x"].ToString());
										int offy = int.Parse(temp2["10_sp_spPr_xfrm_off_y"].ToString());
										int extcx = int.Parse(temp2["10_sp_spPr_xfrm_ext_cx"].ToString());
										int extcy = int.Parse(temp2["10_sp_spPr_xfrm_ext_cy"].ToString());
										if (offx != 6335671 || offy != 1567351)
										{
											temp.Add("达到精通_off", true);
										}
										if (extcx != 1743878 || extcy != 909589)
										{
											temp.Add("达到精通_ext", true);
										}
									}
									// Holds only the flags of shapes that were both found and
									// changed. Under Equal mode, a shape missing in one document
									// changes the key set.
									return temp;
								};

								ScorePoint s1 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应适当调整第10张幻灯片中各形状的位置与大小");
								s1.setSolution("");
								s1.setTotalScore(0.2);
								s1.setWrongInfoTemplet("当前幻灯片中各形状的位置与大小未适当调整");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Reads only the preset geometry key of each text shape on
									// slide 10 and stores it under the shape's text, so each
									// shape's geometry is compared on its own.
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "了解", "", null, 1, new List<string> { "10_sp_spPr_prstGeom_prst" });
									if (temp2["10_sp_spPr_prstGeom_prst"] != null)
									{
										temp.Add("了解", temp2["10_sp_spPr_prstGeom_prst"]);
									}
									// A shape that is missing or has no preset geometry leaves its
									// key out, instead of writing null.
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "开始熟悉", "", null, 1, new List<string> { "10_sp_spPr_prstGeom_prst" });
									if (temp2["10_sp_spPr_prstGeom_prst"] != null)
									{
										temp.Add("开始熟悉", temp2["10_sp_spPr_prstGeom_prst"]);
									}
									temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 10 }, "达到精通", "", null, 1, new List<string> { "10_sp_spPr_prstGeom_prst" });
									if (temp2["10_sp_spPr_prstGeom_prst"] != null)
									{
										temp.Add("达到精通", temp2["10_sp_spPr_prstGeom_prst"]);
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“了解”“开始熟悉”和“达到精通”三个文本框的形状应设置为“对角圆角矩形”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前三个文本框形状未更改为“对角圆角矩形”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the transition, filter and duration of animation 1 of
								// the "Freeform" shape on slide 10.
								ScorePoint s1 = new ScorePoint("8.3", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc,ref answer_doc,10,"","", new List<string>{ "Freeform" },1,1,new List<int>{1 },new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中弧形箭头形状应添加“擦除”的进入动画效果，方向为“自底部”，持续时间为1.5秒");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前弧形箭头形状的动画效果未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
							}



							try
							{
								// Compares the same three effect keys for the shape found by the
								// text "了解".
								ScorePoint s1 = new ScorePoint("8.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "了解", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“了解”形状应添加“淡出”的进入动画，持续时间为“0.5秒”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“了解”的文本框未设置“淡出”动画效果，或者持续时间未设置为“0.5秒”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
							}


							try
							{
								// Compares only the timing node type of the same "了解" animation.
								ScorePoint s1 = new ScorePoint("8.5", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "了解", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“了解”形状的动画开始时间为“与上一动画同时”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“了解”的文本框的动画开始未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the same three effect keys for "开始熟悉".
								ScorePoint s1 = new ScorePoint("8.6", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "开始熟悉", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“开始熟悉”形状应添加“淡出”的进入动画，持续时间为“0.5秒”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“开始熟悉”的文本框未设置“淡出”的进入动画效果，或者持续时间未设置为“0.5秒”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.6异常!(" + e.Message + ")");
							}



							try
							{
								// Both the node type and the delay are compared for this shape,
								// as 8.9 does for "达到精通".
								ScorePoint s1 = new ScorePoint("8.7", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "开始熟悉", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“开始熟悉”形状的动画开始时间为“与上一动画同时”，延迟时间为“0.5秒”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“开始熟悉”的文本框的动画开始和延迟未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.7异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the same three effect keys for "达到精通".
								ScorePoint s1 = new ScorePoint("8.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "达到精通", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_animEffect_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“达到精通”形状应添加“淡出”的进入动画，持续时间为“0.5秒”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“达到精通”的文本框未设置“淡出”的进入动画效果，或者持续时间未设置为“0.5秒”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.8异常!(" + e.Message + ")");
							}


							try
							{
								// Uses the same keys as 8.7. Only the expected values in the
								// answer document differ from those for "开始熟悉".
								ScorePoint s1 = new ScorePoint("8.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "达到精通", "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第10张幻灯片中“达到精通”形状的动画开始时间为“与上一动画同时”，延迟时间为“1秒”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“达到精通”的文本框的动画开始和延迟未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点8.9异常!(" + e.Message + ")");
							}



							try
							{
								// Compares the layout of slide 11 only. The false argument is
								// passed through unchanged.
								ScorePoint s1 = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 11 },false, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片的版式应设置为“图片与标题”");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前幻灯片版式为“{userValue}”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the image hash of the picture on slide 11 in CheckImage
								// mode, with the same area as 3.1.
								ScorePoint s1 = new ScorePoint("9.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 11, 0, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片右侧的图片占位符中应插入图片“员工照片.jpg”");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前未插入图片“员工照片.jpg”");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Reads every picture property of slide 11, because the null
									// key list does not limit the result.
									temp2 = GetPrs.GetPicturePropertiesInSlide(ref doc, 11, 0, 0, 12192000, 6858000, null);
									// Either a line element or an effect list counts as a style,
									// and both map to the single key "style". Any style therefore
									// matches any other.
									if (temp2["pic_spPr_ln"] != null 
									    || temp2["pic_spPr_effectLst"]!=null)
									{
										temp.Add("style", true);
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("9.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片中的图片应设置一种恰当的图片样式");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前图片未应用一种样式");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
							}



							try
							{
								// Compares the preset id and preset class of animation 1 on the
								// shape found by the text "Morgan" on slide 11.
								ScorePoint s1 = new ScorePoint("9.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc,ref answer_doc,11,"Morgan","", null,1,1, new List<int> { 1 },new List<string> { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片左侧下方的文本占位符应添加“淡出”的进入动画效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前包含文本“Morgan”的文本占位符未设置“淡出”动画效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
							}



							try
							{
								// Compares the filter and transition of animation 1 of the picture
								// on slide 11, with the wider area used by 7.2.
								ScorePoint s1 = new ScorePoint("9.5", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 11, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_filter", "1_animEffect_transition" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片右侧的图片应添加“淡出”的进入动画效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前图片未设置“淡出”动画效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.5异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Reads the picture's animation 1. Count is the number of
									// properties, so "> 1" needs at least two keys, not just one.
									temp2 = GetPrs.GetPictureAnimations(ref doc, 11, 0,0,12192000,6858000, 1 ,1, new List<int> { 1 });
									if (temp2.Count > 1)
									{
										// When the picture has that animation, it reads the node
										// type of animation 2 on the "Morgan" text shape. The
										// "body" and "文本" filters and the trailing true are passed
										// as given.
										temp2 = GetPrs.GetShapeAnimations(ref doc, 11, "Morgan", "body", new List<string> { "文本" }, 1, 1, new List<int> { 2 },true);
										if (temp2["2_cTn_nodeType"] !=null)
										{
											temp.Add("cTn_nodeType", temp2["2_cTn_nodeType"]);
										}
									}

									// This second branch runs whatever the first one did. It reads
									// the text shape's animation 1 and applies the same "> 1"
									// test.
									temp2 = GetPrs.GetShapeAnimations(ref doc, 11, "Morgan", "body", new List<string> { "文本" }, 1, 1,new List<int> { 1 },true);
									if (temp2.Count > 1)
									{
										// Reads the picture's animation at index -1, whose node
										// type is stored under the "-1_" prefix.
										temp2 = GetPrs.GetPictureAnimations(ref doc, 11, 0,0,12192000,6858000, 1 , 1, new List<int> { -1 });
										if (temp2["-1_cTn_nodeType"] != null)
										{
											// The indexer overwrites any value from the first
											// branch, so when both branches find a node type, the
											// picture's value is the one compared.
											temp["cTn_nodeType"] = temp2["-1_cTn_nodeType"];
										}
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("9.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第11张幻灯片左侧下方的文本占位符和右侧的图片的动画应同时出现并同时结束");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前文本占位符和右侧的图片的动画未设置同时出现并同时结束");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
							}



							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									// Reads the paragraph alignment and body anchor of the "问题"
									// shape on slide 13. The shape is matched as a "Rectangle",
									// "文本" or "矩形" kind.
									temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "问题", "", new List<string> { "Rectangle","文本","矩形"}, 1,new List<string> { "13_sp_txBody_p0_pPr_algn", "13_sp_txBody_bodyPr_anchor" });
									if (temp["13_sp_txBody_bodyPr_anchor"] == null)
									{
										// A missing anchor is treated as "ctr", so a shape with no
										// explicit anchor compares equal to a vertically centred
										// answer.
										temp["13_sp_txBody_bodyPr_anchor"] = "ctr";
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第13张幻灯片中的文本应设置为在文本框内水平和垂直都居中对齐");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前文本框中的文本未设置在文本框中水平和垂直都居中");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject temp2 = new JObject();
									// Reads the slide size from the presentation part and compares
									// it with the position of the first matching text shape on
									// slide 13.
									if (doc != null)
									{
										SlideSize ss = doc.PresentationPart.Presentation.SlideSize;
										int doc_cx = int.Parse(ss.Cx.ToString());
										int doc_cy = int.Parse(ss.Cy.ToString());
										int sp_offx = 0;
										int sp_extcx = 0;
										int sp_offy = 0;
										int sp_extcy = 0;
										// The null key list returns every property, so all four
										// xfrm keys are read when they exist. Missing ones stay at
										// 0.
										temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, null);
										if (temp2["13_sp_spPr_xfrm_off_x"] != null)
										{
											sp_offx = int.Parse(temp2["13_sp_spPr_xfrm_off_x"].ToString());
										}
										if (temp2["13_sp_spPr_xfrm_ext_cx"] != null)
										{
											sp_extcx = int.Parse(temp2["13_sp_spPr_xfrm_ext_cx"].ToString());
										}
										if (temp2["13_sp_spPr_xfrm_off_y"] != null)
										{
											sp_offy = int.Parse(temp2["13_sp_spPr_xfrm_off_y"].ToString());
										}
										if (temp2["13_sp_spPr_xfrm_ext_cy"] != null)
										{
											sp_extcy = int.Parse(temp2["13_sp_spPr_xfrm_ext_cy"].ToString());
										}
										// The left margin is off_x and the right margin is slide
										// width - off_x - width. Centring makes them equal within
										// 10. For example, 12192000 - 3096000 - 3096000 - 6000000
										// = 0 adds "hAlign".
										if (Math.Abs(doc_cx - sp_offx - sp_offx - sp_extcx) < 10)
										{
											temp.Add("hAlign", true);
										}
										// Same test on the vertical axis. A shape with no offset
										// and no size gives the full slide height, which is far
										// above 10, so no flag is added.
										if (Math.Abs(doc_cy - sp_offy - sp_offy - sp_extcy) < 10)
										{
											temp.Add("vAlign", true);
										}
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第13张幻灯片中的文本框应设置为在幻灯片中水平和垂直都居中");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前文本框的位置未设置在幻灯片中水平和垂直都居中");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点10.2异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject answerTemp = new JObject();
									// Reads every property of the first matching text shape on
									// slide 13, to count run-level formatting keys.
									answerTemp = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, null);
									int countSolidFill = 0;
									int countLn = 0;
									int countEffectLst = 0;
									// Each key counts at most once because of the else-if chain. A
									// key containing more than one of the substrings goes to the
									// first matching counter.
									foreach (var item in answerTemp)
									{
										if (item.Key.Contains("r0_rPr_solidFill"))
										{
											countSolidFill++;
										}
										else if (item.Key.Contains("r0_rPr_ln"))
										{
											countLn++;
										}
										else if (item.Key.Contains("r0_rPr_effectLst"))
										{
											countEffectLst++;
										}
									}
									// The flag needs more than three keys in total. For example, 2
									// fill keys, 1 line key and 1 effect key give 4 and add
									// "effectLst"; exactly 3 does not.
									if (countSolidFill + countLn + countEffectLst > 3)
									{
										temp.Add("effectLst", true);
									}
									return temp;
								};

								ScorePoint s1 = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第13张幻灯片中的文本应添加一种适当的艺术字效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前文本框中的文本未设置一种艺术字样式");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点10.3异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the preset class and the rotate-animation keys of
								// animation 1 on the "Rectangle" shape of slide 13. This uses
								// CheckShapeAnimationsInSlide, not the R variant of the slide 10
								// points.
								ScorePoint s1 = new ScorePoint("10.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 13, "", "", new List<string> { "Rectangle" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass", "1_animRot_by", "1_animRot_cBhvr" },CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第13张幻灯片中的文本应添加“陀螺旋”的强调动画效果");
								s1.setSolution("");
								s1.setTotalScore(0.4);
								s1.setWrongInfoTemplet("当前文本未设置“陀螺旋”强调动画效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点10.4异常!(" + e.Message + ")");
							}


							try
							{
								// Compares the end-condition event of the same animation.
								ScorePoint s1 = new ScorePoint("10.5", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 13, "", "", new List<string> { "Rectangle" }, 1, 1, new List<int> { 1 }, new List<string> { "1_endCondLst_cond_evt" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，第13张幻灯片中的文本的动画应重复到下一次单击为止");
								s1.setSolution("");
								s1.setTotalScore(0.3);
								s1.setWrongInfoTemplet("当前文本的动画效果未设置重复到下一次单击为止");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点10.5异常!(" + e.Message + ")");
							}


							try
							{
								// Checks slides 1 to 13 for a slide-number shape matched by
								// "sldNum" and "编号", with one "n_sp" key per slide. All 13 keys
								// are compared in Equal mode.
								ScorePoint s1 = new ScorePoint("11.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc,ref answer_doc,new List<int> { 1,2,3,4,5,6,7,8,9,10,11,12,13}, "","sldNum",new List<string> { "编号"},1,new List<string> { "1_sp","2_sp","3_sp","4_sp","5_sp","6_sp","7_sp","8_sp","9_sp","10_sp","11_sp","12_sp","13_sp" }, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应添加幻灯片编号，且标题幻灯片中不显示");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前幻灯片编号未设置正确");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
							}


							try
							{
								// Checks slide transitions through CheckSlideNumberWithTransition.
								// The 1 and 13 arguments are passed as given.
								ScorePoint s1 = new ScorePoint("11.2", CheckPrs.CheckSlideNumberWithTransition(ref user_doc, ref answer_doc, 1, 13, CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，应为第2-13张幻灯片设置一种恰当的切换效果");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前第2-13张幻灯片未设置一种切换效果");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
							}


							try
							{
								GetPrs.GetPropertiesDelegate a1 = delegate (ref PresentationDocument doc)
								{
									JObject temp = new JObject();
									JObject userTemp = new JObject();
									// Looks for a picture in the slide master inside the given
									// area and fetches only its size and image hash.
									userTemp = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, null,8000000,4000000,12200000,6858000, new List<string>{ "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy", "image_hash" });
									if (userTemp.HasValues)
									{
										// The hash is copied even if it is absent. The size keys
										// below are parsed without null tests, so a missing size
										// throws and ends 12.1 as an exception.
										temp.Add("image_hash", userTemp["image_hash"]);
										int picExtCx = int.Parse(userTemp["pic_spPr_xfrm_ext_cx"].ToString());
										int picExtCy = int.Parse(userTemp["pic_spPr_xfrm_ext_cy"].ToString());
										// The picture counts as sized when either dimension is
										// non-zero. For example, cx 900000 with cy 0 still adds
										// "ext".
										if (picExtCx != 0 || picExtCy != 0)
										{
											temp.Add("ext", true);
										}
									}
									return temp;
								};
								ScorePoint s1 = new ScorePoint("12.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc,ref answer_doc,a1,null,CheckPrs.CheckMode.Equal));
								s1.setDescription("“PPT.pptx”中，所有幻灯片右下角应插入图片“公司logo.jpg”，并适当调整其大小");
								s1.setSolution("");
								s1.setTotalScore(0.5);
								s1.setWrongInfoTemplet("当前所有幻灯片的右下角未插入图片“logo.jpg”，或者图片大小未适当调整");
								s1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
								data.Add(s1.getResult());
								totalScore += s1.getUserScore();
								foreach (string item in s1.getWrongInfo())
								{
									wrongInfo.Add(item);
								}
							}
							catch (Exception e)
							{
								wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
							}


							// Runs only after all points. An exception that one of the try blocks
							// catches does not prevent it.
							answer_doc.Close();


						}

						// The user document is closed whether or not the answer document opened.
						user_doc.Close();

				}



				// "data" is added only when at least one point completed, so a run in which
				// nothing opened has no "data" key.
				if (data.HasValues)
				{
					results.Add("data", data);
				}




				// Errors from opening either document are reported under "OpenDocErrors", kept
				// apart from the scoring messages.
				if (openDocErrors.Any())
				{
					results.Add("OpenDocErrors", openDocErrors);
				}

				// Includes both the points' own messages and the exception lines from the catch
				// blocks.
				if (wrongInfo.Any())
				{
					results.Add("WrongInfo", wrongInfo);
				}
				// JObject.Add throws on an existing key. A second Check call on the same instance
				// therefore fails at the first of these keys that is already present.
				results.Add("Score", totalScore);
				// Count is the number of completed points, between 0 and 49, not the number of
				// points in this method.
				results.Add("Count", data.Count);
				// Written as a fixed value on every run, whatever the outcome of the points.
				results.Add("Style", "Table");




				// The same results object is returned on every path, including when no document
				// opened.
				return results;
			}




		}//class end
	}//Question end
}//namespace end
