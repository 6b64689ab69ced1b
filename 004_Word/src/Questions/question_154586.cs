/*
 * Scores two watermark tasks. For each task, the user document is opened beside the answer
 * document of the same name, and one scoring point is run per pair. Each point passes
 * CheckPrs.CheckCustomProperties a lambda that reads and normalises header or footer properties,
 * compared in EQUAL mode. The outcome feeds a ScorePoint, whose result entry, score and wrong-info
 * lines are folded into shared JSON fields. When the user data is non-empty, a message listing
 * each deviation replaces the default wrong-info text. Check then packs everything into one
 * JObject.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
internal class question_154586
{
	/// <summary>
	/// These accumulators are filled during Check and never reset, so an instance serves a single
	/// Check call; a second call would re-add keys such as "Count" to result, which JObject.Add
	/// rejects.
	/// </summary>
	JObject result = new JObject();
	JArray data = new JArray();
	JArray openDocErrors = new JArray();
	JArray wrongInfo = new JArray();
	/// <summary>
	/// Running sum of getUserScore over every scoring point that finished without an exception; the
	/// two points set totals of 50 each.
	/// </summary>
	double totalScore = 0;

	/// <summary>
	/// User and answer files share one name and are told apart only by the directory passed to
	/// Common.Open.
	/// </summary>
	const string user_file_1 = "WPS文字1.docx";
	const string answer_file_1 = "WPS文字1.docx";

	const string user_file_2 = "WPS文字2.docx";
	const string answer_file_2 = "WPS文字2.docx";

	WordprocessingDocument user_doc_1;
	WordprocessingDocument answer_doc_1;

	WordprocessingDocument user_doc_2;
	WordprocessingDocument answer_doc_2;

	public string Availability()
	{
		return "available";
	}

	public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
	{
		//检验第一个文件，下标从1开始*********************************
		if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
		{
			// The answer document is opened only after the user document opened, and each is
			// closed in reverse order inside the block that opened it, so a failed open skips
			// scoring for that file without leaking the other handle.
			if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
			{
				//评分点1.1
				try
				{
					// The lambda replaces values with the default header/footer watermark
					// properties of whichever document it is given, so user and answer data pass
					// through the same normalisation before comparison.
					ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
					{
						values = GetPrs.GetHeaderOrFooterProperties(ref doc, -1, "default", new List<string> { "textpath_string", "textpath_font-family", "shape_rotation", "fill_opacity" });
						// Any rotation value is collapsed to true, so only the presence of a
						// rotation is compared, not its angle.
						if (values["shape_rotation"] != null)
							values["shape_rotation"] = true;
					}, CheckPrs.Mode.EQUAL));
					scorePoint.setDescription("WPS文字1.docx中插入的”文字水印“内容应为“考试专用”，水印的字体应设置为“楷体”，版式应设置为倾斜，透明度应为60%");
					scorePoint.setSolution("");
					scorePoint.setTotalScore(50);
					scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					scorePoint.setWrongInfoTemplet("当前未插入水印");
					JObject userObj = scorePoint.getUserData();
					// An empty user object keeps the "no watermark inserted" template; otherwise a
					// message is built from each property that differs from the expected text.
					if (userObj.HasValues)
					{
						string context = "当前插入的文字";
						string textpath_string = userObj["textpath_string"].ToString();
						string textpath_font_family = userObj["textpath_font-family"].ToString();
						string fill_opacity = userObj["fill_opacity"].ToString();

						if (textpath_string != "考试专用")
						{
							context += "水印内容为“" + textpath_string + "”,";
						}
						if (textpath_font_family != "楷体")
						{
							context += "水印的字体为“" + textpath_font_family + "”,";
						}
						// The layout clause is appended in both branches, so the message always
						// names the layout even when it is correct.
						if (userObj["shape_rotation"] == null)
							context += "版式为“水平”,";
						else
							context += "版式为“倾斜”,";
						// Opacity is compared as the raw attribute string, so an equivalent value
						// written in another form still adds the clause.
						if (fill_opacity != "26214f")
						{
							context += "透明度未设置为“60%”";
						}
						// Clauses end with an ASCII comma; only the trailing one is removed, e.g.
						// a wrong font plus a rotated shape yields "...版式为“倾斜”," which loses its
						// final comma.
						if (context.EndsWith(","))
						{
							context = context.Remove(context.Length - 1, 1);

						}
						// The template is replaced before getResult and getWrongInfo are read
						// below.
						scorePoint.setWrongInfoTemplet(context);
					}

					data.Add(scorePoint.getResult());
					totalScore += scorePoint.getUserScore();

					foreach (string info in scorePoint.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					// Any exception in this block, including a missing key in the user object,
					// adds one message here and no data entry, so Count then excludes this point.
					wrongInfo.Add($"评分点1.1异常{e.Message}");
				}

				//--------------------------------------------------------------

				Common.Close(ref answer_doc_1);
			}
			Common.Close(ref user_doc_1);
		}

		//检验第二个文件，下标从1开始*********************************
		if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
		{
			if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
			{

				//评分点2.1
				try
				{
					ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
					 {
						 // Reads picture description and brightness/contrast from the header or
						 // footer of the section matched by this paragraph text.
						 values = GetPrs.GetHeaderOrFooterProperties(ref doc, "了解会计电算化与财务软件", 1, "default", new List<string> {
							 "graphicData_pic_nvPicPr_cNvPr_descr",
							 "graphicData_pic_blipFill_blip_lum_bright",
							 "graphicData_pic_blipFill_blip_lum_contrast"
						 });

						 // Brightness of 69998 or more is stored as 70000, so values within that
						 // margin compare equal; for example, 69999 becomes 70000.
						 if (values["graphicData_pic_blipFill_blip_lum_bright"] != null && int.Parse(values["graphicData_pic_blipFill_blip_lum_bright"].ToString()) >= 69998)
							 values["graphicData_pic_blipFill_blip_lum_bright"] = 70000;
						 // Contrast of -70002 or higher is stored as -70000.
						 if (values["graphicData_pic_blipFill_blip_lum_contrast"] != null && int.Parse(values["graphicData_pic_blipFill_blip_lum_contrast"].ToString()) >= -70002)
							 values["graphicData_pic_blipFill_blip_lum_contrast"] = -70000;

						 // Alignment is read from the first anchored drawing whose DocProperties
						 // name contains "Watermark"; JObject.Add here throws if values already
						 // holds these keys.
						 Header header = Common.GetHeader(ref doc, -1, "default");
						 if (header != null)
						 {
							 Drawing drawing = header.Descendants<Drawing>().Where(d => d.Anchor != null && d.Anchor.Elements<DocProperties>().Any() && d.Anchor.Elements<DocProperties>().First().Name.ToString().Contains("Watermark")).FirstOrDefault();
							 if (drawing != null)
							 {
								 Anchor anchor = drawing.Anchor;
								 if (anchor.HorizontalPosition.HorizontalAlignment != null)
									 values.Add("positionH_align", anchor.HorizontalPosition.HorizontalAlignment.Text);
								 if (anchor.VerticalPosition.VerticalAlignment != null)
									 values.Add("positionV_align", anchor.VerticalPosition.VerticalAlignment.Text);
							 }
						 }
						 // The footer uses the indexer instead of Add, so when both header and
						 // footer hold such a drawing, the footer's alignment wins.
						 Footer footer = Common.GetFooter(ref doc, -1, "default");
						 if (footer != null)
						 {
							 Drawing drawing = footer.Descendants<Drawing>().Where(d => d.Anchor != null && d.Anchor.Elements<DocProperties>().Any() && d.Anchor.Elements<DocProperties>().First().Name.ToString().Contains("Watermark")).FirstOrDefault();
							 if (drawing != null)
							 {
								 Anchor anchor = drawing.Anchor;
								 if (anchor.HorizontalPosition.HorizontalAlignment != null)
									 values["positionH_align"] = anchor.HorizontalPosition.HorizontalAlignment.Text;
								 if (anchor.VerticalPosition.VerticalAlignment != null)
									 values["positionV_align"] = anchor.VerticalPosition.VerticalAlignment.Text;
							 }
						 }
					 }, CheckPrs.Mode.EQUAL));
					scorePoint.setDescription("WPS文字2.docx中应将图片“Tulips.jpg”设置为本文档的水印，插入水印的位置应位于文档页面的中间位置，并且应增加“冲蚀”效果");
					scorePoint.setSolution("");
					scorePoint.setTotalScore(50);
					scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					scorePoint.setWrongInfoTemplet("当前未插入水印");
					JObject userObj = scorePoint.getUserData();
					if (userObj.HasValues)
					{
						string context = "当前插入的图片";
						// All three keys are read before any check, so a user object missing the
						// position keys throws and lands in the catch below.
						string descr = userObj["graphicData_pic_nvPicPr_cNvPr_descr"].ToString();
						string positionV = userObj["positionV_align"].ToString();
						string positionH = userObj["positionH_align"].ToString();

						if (descr != "Tulips")
						{
							context += "水印内容为“" + descr + "”，";
						}
						// Both axes must be "center"; either one differing adds the single
						// position clause.
						if (positionV != "center" || positionH != "center")
						{
							context += "水印位置未设置于文档页面中间位置，";
						}
						// Missing brightness or contrast counts as no washout effect; the values
						// themselves are checked by the EQUAL comparison, not here.
						if (userObj["graphicData_pic_blipFill_blip_lum_bright"] == null ||
					   userObj["graphicData_pic_blipFill_blip_lum_contrast"] == null)
						{
							context += "未增加“冲蚀”效果";
						}
						// Here clauses end with a full-width comma, so the trim checks that
						// character instead of the ASCII one used in point 1.1.
						if (context.EndsWith("，"))
						{
							context = context.Remove(context.Length - 1, 1);

						}

						scorePoint.setWrongInfoTemplet(context);
					}
					data.Add(scorePoint.getResult());

					totalScore += scorePoint.getUserScore();

					foreach (string info in scorePoint.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.1异常{e.Message}");
				}

				//--------------------------------------------------------------

				Common.Close(ref answer_doc_2);
			}
			Common.Close(ref user_doc_2);
		}



		// data, OpenDocErrors and WrongInfo appear only when non-empty, while Count, Score and
		// Style are always present; with no file opened, Count and Score are both 0.
		if (data.HasValues)
			result.Add("data", data);
		if (openDocErrors.Any())
			result.Add("OpenDocErrors", openDocErrors);

		if (wrongInfo.Any())
			result.Add("WrongInfo", wrongInfo);

		result.Add("Count", data.Count);
		result.Add("Score", totalScore);
		result.Add("Style", "Table");
		return result;
	}
}
}
