/*
 * Grades a submitted presentation by opening it next to a reference presentation and running a
 * fixed sequence of score points, numbered 1.1 through 7.3, against both documents. Most points
 * build a GetPrs.GetPropertiesDelegate that reads keyed properties from one PresentationDocument,
 * then pass that same delegate with both documents to CheckPrs.CheckOpenXmlElementProperties. The
 * remaining points call a specialised CheckPrs method directly. Each point is wrapped in a
 * ScorePoint that holds its description, maximum score, wrong-info template and marking mode, and
 * its result entry, score and wrong-info lines are appended to the shared fields. The returned
 * JObject collects the data entries, open errors, wrong-info lines, summed score and entry count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;


namespace Ppt.Questions
{
    /// <summary>
    /// One instance holds the state of one grading run. Check appends to the fields below without
    /// clearing them and uses JObject.Add for fixed keys, and Add throws when a name such as Score
    /// is already present. A second Check call on the same instance would therefore start from the
    /// first call's contents.
    /// </summary>
    class question_154691
    {
        /// <summary>
        /// Assembled only at the end of Check, after every score point has run.
        /// </summary>
        JObject results = new JObject();

        /// <summary>
        /// Holds one entry per score point that finished without an exception. Its count becomes
        /// the Count field of the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the errors from opening either document. It is reported under OpenDocErrors
        /// only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives each score point's wrong-info lines, plus one line for every point whose check
        /// threw, prefixed with that point's number.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Adds up getUserScore over the points that completed. The setTotalScore values of all
        /// points sum to 20.0: 2.5 + 4.2 + 1.5 + 7.0 + 1.1 + 1.9 + 1.8, the same totals as the
        /// region headings.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// These names are passed next to the path arguments to Common.Open and Common.OpenDoc, and
        /// both sides use the same file name.
        /// </summary>
        string user_file = "PPT.pptx";
        string answer_file = "PPT.pptx";

        /// <summary>
        /// Set through ref by the open calls. A null value afterwards means that document did not
        /// open, and the grading steps that need it are skipped.
        /// </summary>
        PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// Returns a constant, so this question always reports itself as available.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

		/// <summary>
		/// The user file is opened first, and the answer file is opened only if that succeeded.
		/// Score points run only when both documents are open. Score, Count and Style are added in
		/// every case, so a failed open still returns Score 0.0 and Count 0.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // checkEdited: true is passed for the user document only. Its errors go straight into
            // openDocErrors by ref, whereas the answer side's errors come back as a sequence that
            // is copied in below.
            Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, checkEdited: true);
            if (user_doc != null)
            {
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
				// Every score point below runs inside this branch, in the order written. Each
				// point appends to data in that order, so entry positions follow the point
				// numbers.
				if (answer_doc != null)
				{
					#region 一、文档基本设置（2.5分）
					// Extractor for point 1.1. It reads the title shape and the body text shape of
					// the listed slides, keyed "N_sp" and "N_sp_txBody". The body list leaves out
					// slide 4, so that slide's body text is not part of this comparison.
					GetPrs.GetPropertiesDelegate GetProperties = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();
						prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, -1, -2 }, "", "title", new List<string>() { "标题", "Title" }, shapeOrder: 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "-1_sp", "-2_sp" });
						// Merged into the title properties. The keys cannot clash because body
						// keys carry the _txBody suffix, which matters because JObject.Add throws
						// on a duplicate name.
						foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 5, 6, 7, 8, -1, -2 }, "", "body", new List<string>() { "副标题", "文本", "内容" }, shapeOrder: 1, new List<string>() { "1_sp_txBody", "2_sp_txBody", "3_sp_txBody", "5_sp_txBody", "6_sp_txBody", "7_sp_txBody", "8_sp_txBody", "-1_sp_txBody", "-2_sp_txBody" }))
						{
							prs.Add(kv.Key, kv.Value);
						}
						var sldIdLst = doc.PresentationPart.Presentation.SlideIdList;
						// With 11 or more slides, sldIdLst is added as true. With fewer slides, or
						// no slide list at all, the key is absent rather than false.
						if (sldIdLst != null && sldIdLst.Elements().Count() >= 11)
						{
							prs.Add("sldIdLst", true);
						};

						return prs;
					};
					// Like every point below, this try block keeps one failing check from stopping
					// the rest. If an exception occurs, only a line with the point number and the
					// exception message is added to wrongInfo, and nothing is added to data or
					// totalScore.
					try
					{
						var scorePoint = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetProperties));
						scorePoint.setDescription("PPT.pptx中，应根据素材中提供的大纲内容新建11张幻灯片");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(2.0);
						scorePoint.setWrongInfoTemplet("当前演示文稿未创建11张幻灯片，或者幻灯片的内容未设置正确");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						// This step repeats for each point: the ScorePoint result goes to data,
						// its user score is added to totalScore, and its wrong-info lines are
						// copied one by one into wrongInfo.
						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
					}

					// Extractor for point 1.2. It scans the colour values GetColor reports for the
					// titles of slides 1–11. If any value's text contains FF0000, solidFill is
					// false; otherwise it is true.
					GetPrs.GetPropertiesDelegate GetFont = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();
						var values = GetPrs.GetColor(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, "", "", new List<string>() { "标题", "Title" }, 1);
						foreach (var v in values)
						{
							// Example: values "000000" then "FF0000" give solidFill false at the
							// second value, and the break stops the scan, so Add cannot run twice.
							if(v.Value.ToString().Contains("FF0000"))
							{
								prs.Add("solidFill", false);
								break;
							}
						}
						// The JObject indexer returns null for a missing key, so this test means
						// no matching colour was found.
						if (prs["solidFill"] == null)
						{
							prs.Add("solidFill", true);
						}
						if (doc.PresentationPart.Presentation.SlideIdList != null)
						{
							// Count() enumerates the slide-id children, so sld_cnt is true for 11
							// or more slides. The key is absent when SlideIdList is null.
							prs.Add("sld_cnt", doc.PresentationPart.Presentation.SlideIdList.Count() >= 11);
						};

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetFont));
						scorePoint.setDescription("PPT.pptx中，11张幻灯片应不包含原素材中的任何格式");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前演示文稿中的内容保留了素材中的文本格式");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
					}
					#endregion

					#region 二、PPT1（4.2分）
					#region 1、版式（0.8分）
					try
					{
						// Point 2.1 compares the layout of slide 1 in both documents. The
						// template's {userValue} placeholder stands for the user-side layout.
						var position = new List<int>() { 1 };
						var scorePoint = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, position));
						scorePoint.setDescription("第1张幻灯片中，版式应设为“标题幻灯片”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第1张幻灯片的版式为“{userValue}”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、内容（3.4分）
					try
					{
						var position = new List<int>() { 1 };
						// These four numbers are passed unchanged to CheckPicturePropertiesInSlide
						// for slide 1, with image_hash as the only listed attribute.
						var offX = 6096000;
						var offY = 3429000;
						var extCX = 12552000;
						var extCY = 7218000;
						var attributes = new List<string>() { "image_hash" };

						var scorePoint = new ScorePoint("2.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 1, offX, offY, extCX, extCY, attributes));
						scorePoint.setDescription("第1张幻灯片中，右下角应插入图片Pic.jpg");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第1张幻灯片中的右下角未插入图片“Pic.jpg”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
					}

					// Extractor for point 2.3. It collects the animation properties of slide 1's
					// title, subtitle and picture through the R variants, each with position list
					// {1}.
					GetPrs.GetPropertiesDelegate AddAnimationProperties = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						var title_el = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, withBackgroundAnimations: true);
						var body_el = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 1 }, withBackgroundAnimations: true);
						var pic_el = GetPrs.GetPictureAnimationsR(ref doc, 1, 0, 0, 12552000, 7218000, 1, 1, new List<int>() { 1 });
						// These keys are removed from all three sets before comparing. As a
						// result, differences limited to node type, tav values, set value,
						// animation duration or start delay do not make two effects count as
						// different.
						var remove = new List<string>() { "1_cTn_nodeType", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_set_to_strVal_val", "1_anim1_cBhvr_cTn_dur", "1_stCondLst_cond_delay" };
						foreach (var key in remove)
						{
							title_el.Remove(key);
							body_el.Remove(key);
							pic_el.Remove(key);
						}
						// values is true only when each set keeps more than one key and the three
						// serialised sets differ pairwise. It is false when any set has one key or
						// none. When all three have more than one key but two of them serialise
						// identically, no values key is added.
						if (title_el.Count > 1 && body_el.Count > 1 && pic_el.Count > 1)
						{

							if (title_el.ToString() != body_el.ToString() && title_el.ToString() != pic_el.ToString() && body_el.ToString() != pic_el.ToString())
							{
								prs.Add("values", true);
							}
						}
						else
						{
							prs.Add("values", false);
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddAnimationProperties));
						scorePoint.setDescription("第1张幻灯片中，应为标题、副标题和图片设置不同的动画效果");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1.0);
						scorePoint.setWrongInfoTemplet("当前第1张幻灯片中的标题、副标题和图片未设置不同的动画效果");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
					}
					// The variable is reused for point 2.4. The earlier lambda has already been
					// handed to its check, so rebinding it does not affect point 2.3.
					AddAnimationProperties = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						// The non-R lookups use position list {3, 4} for the title, {2} for the
						// subtitle and {1} for the picture, which matches the order picture,
						// subtitle, title in the point's description. values is true when all
						// three lookups return more than one key.
						var title_el = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 3, 4 }, withBackgroundAnimations: true);
						var body_el = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 2 }, withBackgroundAnimations: true);
						var pic_el = GetPrs.GetPictureAnimations(ref doc, 1, 0, 0, 12552000, 7218000, 1, 1, new List<int>() { 1 });
						if (title_el.Count > 1 && body_el.Count > 1 && pic_el.Count > 1)
						{
							prs.Add("values", true);
						}
						else
						{
							prs.Add("values", false);
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddAnimationProperties));
						scorePoint.setDescription("第1张幻灯片中，动画出现顺序应为图片、副标题、标题");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.6);
						scorePoint.setWrongInfoTemplet("当前第1张幻灯片中，动画出现顺序未设置为图片、副标题、标题");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
					}
					// Extractor for point 2.5. It requests the subtitle animations at positions
					// {1, 2}, and any returned key that begins with "2" sets total to false.
					AddAnimationProperties = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						var body_el = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 1, 2 }, withBackgroundAnimations: true);
						// Example: keys "1_a" and "1_b" leave total unset here, so it becomes true
						// below. Adding "2_a" sets total to false and breaks the loop. A single
						// key, or none, gives false through the else branch.
						if (body_el.Count > 1)
						{
							foreach (var kv in body_el)
							{
								if (kv.Key.StartsWith("2"))
								{
									prs.Add("total", false);
									break;
								}
							}
						}
						else
						{
							prs.Add("total", false);
						}
						// Reached with no total key only when there was more than one key and none
						// of them began with "2".
						if (prs["total"] == null)
						{
							prs.Add("total", true);
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddAnimationProperties));
						scorePoint.setDescription("第1张幻灯片中，副标题应作为一个对象发送");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setWrongInfoTemplet("当前第1张幻灯片中的副标题的动画未作为一个对象发送");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
					}
					#endregion
					#endregion

					#region 三、PPT2（1.5分）
					#region 1、版式（0.5分）
					try
					{
						var position = new List<int>() { 3 };
						var scorePoint = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, position));
						scorePoint.setDescription("第3张幻灯片中，版式应为“两栏内容”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前第3张幻灯片的版式为“{userValue}”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、内容（1.0分）
					// Extractor for point 3.2. It finds the first graphic frame on slide 3 that
					// contains an OLE object and matches that object's relationship id against the
					// slide part's external relationships. oleObj is added when the last segment
					// of the matching target URI contains the workbook name. If nothing matches,
					// prs stays empty.
					GetPrs.GetPropertiesDelegate GetOleObjProperties = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						var slide = Common.GetSlide(ref doc, 3);
						// slide?. yields null when Common.GetSlide returns null, so a missing
						// slide 3 falls through to the empty result instead of throwing.
						var graphicFrame = slide?.CommonSlideData.ShapeTree.Elements<GraphicFrame>().Where(gf => gf.Descendants<OleObject>().Any()).FirstOrDefault();
						if (graphicFrame != null)
						{
							var oleobj = graphicFrame.Descendants<OleObject>().FirstOrDefault();
							if (oleobj?.Id != null)
							{
								foreach (var part in slide.SlidePart.ExternalRelationships)
								{
									if (part.Id.ToString() == oleobj.Id)
									{
										// Splitting on '/' and taking Last() keeps only the file
										// name of the link target, so the folder it points into
										// does not affect the match.
										if (part.Uri.ToString().Split(new char[] { '/' }).Last().Contains("业务报告签发稿纸.xlsx"))
										{
											prs.Add("oleObj", "业务报告签发稿纸.xlsx");
										}
									}
								}
							}
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetOleObjProperties));
						scorePoint.setDescription("第3张幻灯片中，在右侧的文本框中应插入“业务报告签发稿纸.xlsx”中的表格");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1.0);
						scorePoint.setWrongInfoTemplet("当前第3张幻灯片的右侧文本框中未插入“业务报告签发稿纸.xlsx”中的表格");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
					}
					#endregion
					#endregion

					#region 四、PPT3（7.0分）
					#region 1、SmartArt（2.0分）
					GetPrs.GetPropertiesDelegate GetLayoutProperties = (ref PresentationDocument doc) =>
					{
						// Extractor for point 4.1.1. The layout properties of slide 4's first
						// SmartArt form the base object, and its data properties are merged in
						// with Add, so a key present in both would throw.
						var prs = GetPrs.GetSmartArtLayoutPart(ref doc, 4, 0, 0, 12912000, 7578000, 1);
						foreach (var kv in GetPrs.GetSmartArtData(ref doc, 4, 0, 0, 12912000, 7578000, 1))
						{
							prs.Add(kv.Key, kv.Value);
						}
						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("4.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetLayoutProperties));
						scorePoint.setDescription("第4张幻灯片中，将原始素材中以黄色底纹标出的绿色文本转换为SmartArt图形");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(2.0);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的内容未转换为与“流程图样例.png”相同布局的SmartArt图形");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、样式——颜色和格式（1.0分）
					try
					{
						// CheckMode.NotEqual is passed along with the given colour id. Point 4.1.3
						// below does the same with a style id through CheckSmartArtStyle.
						var scorePoint = new ScorePoint("4.1.2",
							CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 4, -360000, -360000, 12912000, 7578000, 1, "accent111200", mode: CheckPrs.CheckMode.NotEqual));
						scorePoint.setDescription("第4张幻灯片中，SmartArt图形应更改颜色");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt图形的颜色未更改");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
					}
					try
					{
						var scorePoint = new ScorePoint("4.1.3",
							CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 4, -360000, -360000, 12912000, 7578000, 1, "simple10100", mode: CheckPrs.CheckMode.NotEqual));
						scorePoint.setDescription("第4张幻灯片中，SmartArt图形应更改样式");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt的样式未更改");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
						wrongInfo.Add(info);
					}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.1.3异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、样式——动画（3.2分）
					// Extractor for point 4.2.1. It reads the title animations and the SmartArt
					// animations on slide 4, both at position {1}.
					GetPrs.GetPropertiesDelegate CheckTitleAnimations = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						// Several stripped keys are the ones other points pass on: par_cnt (4.2.3)
						// and the four tav value keys (4.2.2). Removing them, along with the audio
						// node fields, means this point only compares the remaining effect
						// settings of the title and the SmartArt.
						var remove = new List<string>() { "par_cnt", "1_cTn_nodeType", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_set_to_strVal_val", "1_anim1_cBhvr_cTn_dur", "1_stCondLst_cond_delay", "1_audio_cMediaNode_cTn_display", "1_audio_cMediaNode_cTn_masterRel", "1_audio_cMediaNode_cTn_stCondLst_cond_evt", "1_audio_cMediaNode_cTn_stCondLst_cond_delay", "1_audio_cMediaNode_cTn_stCondLst_cond_tn_val", "1_audio_cMediaNode_cTn_endCondLst_cond_evt", "1_audio_cMediaNode_cTn_endCondLst_cond_delay", "1_audio_cMediaNode_tgtEl_sndTgt_embed", "1_audio_cMediaNode_tgtEl_sndTgt_name" };
						var title_el = GetPrs.GetShapeAnimationsR(ref doc, 4, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, withBackgroundAnimations: true);
						var smartArt_el = GetPrs.GetSmartArtAnimationsR(ref doc, 4, "", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 1 });
						
						foreach (var key in remove)
						{
							title_el.Remove(key);
							smartArt_el.Remove(key);
						}
						// Unlike point 2.3, values is set in every case here. It is true only when
						// both sets keep more than one key and their serialised forms differ.
						if (title_el.Count > 1 && smartArt_el.Count > 1 && title_el.ToString() != smartArt_el.ToString())
						{
							prs.Add("values", true);
						}
						else
						{
							prs.Add("values", false);
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("4.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, CheckTitleAnimations));
						scorePoint.setDescription("第4张幻灯片中，标题应添加与SmartArt图形不同的动画效果");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的标题未设置一种与SmartArt图形不同的动画效果");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
					}

					try
					{
						// The trailing list holds exactly the four tav value keys that point 4.2.1
						// strips, handed to this check instead.
						var scorePoint = new ScorePoint("4.2.2", CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 4,
								"", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 1 },
								new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }));
						scorePoint.setDescription("第4张幻灯片中，SmartArt图形应添加飞入的动画效果");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt未设置“飞入”动画效果");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.2.2异常!(" + e.Message + ")");
					}
					try
					{
						// Same call as 4.2.2, but with par_cnt as the only listed key.
						var scorePoint = new ScorePoint("4.2.3", CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 4,
								"", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 1 },
								new List<string>() { "par_cnt" }));
						scorePoint.setDescription("第4张幻灯片中，SmartArt图形应逐个级别顺序出现");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片的SmartArt图形的动画效果未设置按逐个级别显示");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.2.3异常!(" + e.Message + ")");
					}
					try
					{
						// This is the non-R variant at position {2}. Its one listed key is the
						// audio target name under the second step's sub time-node list.
						var scorePoint = new ScorePoint("4.2.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4,
								"", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 2 },
								new List<string>() { "2_subTnLst_audio_cMediaNode_tgtEl_sndTgt_name" }));
						scorePoint.setDescription("第4张幻灯片中，SmartArt图形伴随着“风铃”声出现");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片中的SmartArt图形的动画效果未设置伴随声“风铃”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.2.4异常!(" + e.Message + ")");
					}
					#endregion

					#region 3、添加超链接（0.8分）
					try
					{
						// Targets slide 4's first SmartArt. The paragraph text is passed with
						// index 1 and CheckMode.Equal.
						var scorePoint = new ScorePoint("4.3.1", CheckPrs.CheckSmartArtParagraphLink(ref user_doc, ref answer_doc, 4, -360000, -360000, 12912000, 7578000, 1, "案卷封面、备考表", 1, mode: CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("第4张幻灯片中，应为文字“案卷封面、备考表”添加跳转到“封面备考表模板.docx”的超链接");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第4张幻灯片的SmartArt中的文字“案卷封面、备考表”未设置链接到文档“封面备考表模板.docx”的超链接");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
					}
					#endregion
					#endregion

					#region 五、PPT4&9（1.1分）
					#region 1、拆分（0.6分）
					// Extractor for point 5.1.1. It reads the title and body text of slides 9, 10
					// and 11, keyed the same way as in point 1.1.
					GetPrs.GetPropertiesDelegate GetSplit = (ref PresentationDocument doc) =>
					{
						var prs = GetPrs.GetShapeProperties(ref doc, new List<int>() { 9, 10, 11 }, "", "title", new List<string>() { "标题", "Title" }, shapeOrder: 1, new List<string>() { "9_sp", "10_sp", "11_sp" });
						foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int>() { 9, 10, 11 }, "", "body", new List<string>() { "内容", "文本", "Content" }, shapeOrder: 1, new List<string>() { "9_sp_txBody", "10_sp_txBody", "11_sp_txBody" }))
						{
							prs.Add(kv.Key, kv.Value);
						}

						// Normalises slide 10's body: when the expected text appears anywhere
						// inside it, the value is replaced by exactly that text. For example, a
						// prefix, the text and a suffix together become the text alone. Both
						// documents pass through this step, so matching bodies meet on the same
						// string.
						if (prs["10_sp_txBody"] != null && prs["10_sp_txBody"].ToString().Contains("（四）业务档案保管的基本方法和要求加强库房温湿度控制档案以竖放为宜加强业务档案存放次序的维护和管理加强业务档案的定期检查、清点存放在有保管条件的地方"))
						{
							prs["10_sp_txBody"] = "（四）业务档案保管的基本方法和要求加强库房温湿度控制档案以竖放为宜加强业务档案存放次序的维护和管理加强业务档案的定期检查、清点存放在有保管条件的地方";
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("5.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetSplit));
						scorePoint.setDescription("将第9张幻灯片拆分成3张且3张幻灯片的内容与参考答案一致");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.6);
						scorePoint.setWrongInfoTemplet("当前幻灯片未拆分成3张，或者3张幻灯片的内容与参考答案不一致");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、备注（0.5分）
					GetPrs.GetPropertiesDelegate GetNotes = (ref PresentationDocument doc) =>
					{
						// Extractor for point 5.2.1. It reads the notes of slide 10 (range 10 to
						// 10) under key "10" and applies the same contains-then-replace
						// normalisation as the slide 10 body above.
						var prs = GetPrs.GetNotes(ref doc, 10, 10);
						if (prs["10"] != null && prs["10"].ToString().Contains("业务档案保管需要做好的八防工作：防火、防水、防潮、防霉、防虫、防光、防尘、防盗"))
						{
							prs["10"] = "业务档案保管需要做好的八防工作：防火、防水、防潮、防霉、防虫、防光、防尘、防盗";
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("5.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetNotes));
						scorePoint.setDescription("第10张幻灯片中，应添加备注“业务档案保管……防盗”");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前第10张幻灯片中，未添加备注“业务档案保管……防盗”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
					}
					#endregion
					#endregion

					#region 六、其他共性要求（1.9分）
					#region 1、图片logo（0.8分）
					// Extractor for point 6.1. For each slide it looks for a picture at the given
					// position and size, first on the slide, then on its layout, then on its
					// master. The first image hash found is recorded as "N_image_hash".
					GetPrs.GetPropertiesDelegate AddImg = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();

						var count = 0;
						// With no slide list, count stays 0 and the loop records nothing.
						if (doc.PresentationPart.Presentation.SlideIdList?.Elements<SlideId>() != null)
						{
							count = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>().Count();
						}
						for (var i = 1; i <= count; i++)
						{
							var slidepart = Common.GetSlidePart(ref doc, i);
							// 检查幻灯片是否含有指定logo
							var ss = GetPrs.GetPicturePropertiesInSlide(ref doc, i, -36000, -36000, 2400000, 2400000, new List<string>() { "image_hash" });
							// The layout is tried only when the slide itself gave nothing, and the
							// master only when the layout also gave nothing. A picture on the
							// slide therefore takes precedence over an inherited one.
							if (!ss.HasValues)
							{
								// 检查幻灯片布局——继承
								var slidelayout = slidepart.SlideLayoutPart.SlideLayout;
								var pic = Common.GetPicture(slidelayout, -36000, -36000, 2400000, 2400000, 1);
								if (pic?.BlipFill?.Blip?.Embed != null)
								{
									var embed = pic.BlipFill.Blip.Embed.ToString();
									// The embed id is resolved on the layout's own part, because
									// the relationship belongs to the part that holds the picture.
									// The cast requires the target to be an ImagePart.
									var image = (ImagePart)slidelayout.SlideLayoutPart.GetPartById(embed);
									ss.Add("image_hash", Common.GetImageHash(image));
								}
							}
							if (!ss.HasValues)
							{
								// 检查幻灯片布局母版——继承
								var slidemaster = slidepart.SlideLayoutPart.SlideMasterPart.SlideMaster;
								var pic = Common.GetPicture(slidemaster, -36000, -36000, 2400000, 2400000, 1);
								if (pic?.BlipFill?.Blip?.Embed != null)
								{
									var embed = pic.BlipFill.Blip.Embed.ToString();
									var image = (ImagePart)slidemaster.SlideMasterPart.GetPartById(embed);
									ss.Add("image_hash", Common.GetImageHash(image));
								}
							}
							// A slide with no matching picture at any level adds no key for its
							// number.
							if (ss["image_hash"] != null)
							{
								prs.Add(i + "_image_hash", ss["image_hash"]);
							}
						}

						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddImg));
						scorePoint.setDescription("每张幻灯片中，左上角添加图片Logo1.png");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.8);
						scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的左上角未添加图片“Logo1.png”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						var prs = scorePoint.getResult();
						// Strips the suffix from the wrong_info array of this point's data entry,
						// so "3_image_hash" becomes "3".
						var FieldsArray = (JArray)prs["wrong_info"];
						if (FieldsArray != null)
						{
							for(var i = 0; i < FieldsArray.Count; i++)
							{
								FieldsArray[i] = FieldsArray[i].ToString().Replace("_image_hash", "");
							}
						}
						prs["wrong_info"] = FieldsArray;
						data.Add(prs);
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
					}
					#endregion

					#region 2、幻灯片编号和日期（0.3+0.4+0.4=1.1分）
					// Extractor for point 6.2. It covers only the slide-number placeholder of
					// slide 1.
					GetPrs.GetPropertiesDelegate AddSldNum1 = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();
						// Any value other than "False" is collapsed to true, so only the presence
						// of a slide-number field is compared, not its text. Keys lose "_sp", so
						// "1_sp" becomes "1".
						foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int>() { 1 }, "", "sldNum", null, shapeOrder: 1, new List<string>() { "1_sp" }))
						{
							if (kv.Value.ToString() != "False")
							{
								prs.Add(kv.Key.Replace("_sp", ""), true);
							}
							else
							{
								prs.Add(kv.Key.Replace("_sp", ""), kv.Value);
							}
						}
						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddSldNum1));
						scorePoint.setDescription("标题幻灯片中，不包含幻灯片编号");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.3);
						scorePoint.setWrongInfoTemplet("当前标题幻灯片中设置了幻灯片编号");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
					}
					// Extractor for point 6.3. It applies the same treatment to slides 2–11,
					// giving keys "2" to "11" rather than "2_sp" to "11_sp", the form the {key}
					// template shows.
					GetPrs.GetPropertiesDelegate AddSldNum2 = (ref PresentationDocument doc) =>
					{
						var prs = new JObject();
						foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, "", "sldNum", null, shapeOrder: 1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp", "11_sp" }))
						{
							if (kv.Value.ToString() != "False")
							{
								prs.Add(kv.Key.Replace("_sp", ""), true);
							}
							else
							{
								prs.Add(kv.Key.Replace("_sp", ""), kv.Value);
							}
						}
						return prs;
					};
					try
					{
						var scorePoint = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, AddSldNum2));
						scorePoint.setDescription("其他幻灯片中，应包含幻灯片编号");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.4);
						scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片中未设置幻灯片编号");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
					}
					try
					{
						// Point 6.4 checks the field type of the first paragraph in the date
						// placeholder on slides 2–13, using CheckMode.Equal. The listed keys
						// follow the pattern N_sp_txBody_p0_fld_type.
						var scorePoint = new ScorePoint("6.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, "", "dt", new List<string>() { "日期" }, 1, new List<string>() { "2_sp_txBody_p0_fld_type", "3_sp_txBody_p0_fld_type", "4_sp_txBody_p0_fld_type", "5_sp_txBody_p0_fld_type", "6_sp_txBody_p0_fld_type", "7_sp_txBody_p0_fld_type", "8_sp_txBody_p0_fld_type", "9_sp_txBody_p0_fld_type", "10_sp_txBody_p0_fld_type", "11_sp_txBody_p0_fld_type", "12_sp_txBody_p0_fld_type", "13_sp_txBody_p0_fld_type" }, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("其他幻灯片中，应包含自动更新的日期、日期格式为XXXX年XX月XX日");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.4);
						scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片未设置日期，或者日期格式不正确");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						var prs = scorePoint.getResult();
						// As in point 6.1, the key suffix is stripped from the data entry's
						// wrong_info, so "5_sp_txBody_p0_fld_type" becomes "5".
						var FieldsArray = (JArray)prs["wrong_info"];
						if (FieldsArray != null)
						{
							for (var i = 0; i < FieldsArray.Count; i++)
							{
								FieldsArray[i] = FieldsArray[i].ToString().Replace("_sp_txBody_p0_fld_type", "");
							}
						}
						prs["wrong_info"] = FieldsArray;
						data.Add(prs);
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
					}
					#endregion
					#endregion

					#region 七、是否分节（1.8分）
					try
					{
						// Points 7.1, 7.2 and 7.3 pass section indexes 1, 2 and 3 in turn, each
						// with CheckMode.Equal.
						var scorePoint = new ScorePoint("7.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }, mode: CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("第1-4张幻灯片为第1节，节名应为“档案管理概述”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.6);
						scorePoint.setWrongInfoTemplet("当前第1节未包含第1-4张幻灯片，或者第1节的名称不是“档案管理概述”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
					}
					try
					{
						var scorePoint = new ScorePoint("7.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }, mode: CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("第5-8张幻灯片为第2节，节名应为“归档和整理”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.6);
						scorePoint.setWrongInfoTemplet("当前第2节未包含第5-8张幻灯片，或者第2节的名称不是“归档和整理”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
					}
					try
					{
						var scorePoint = new ScorePoint("7.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }, mode: CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("第9-13张幻灯片为第3节，节名应为“档案保管和销毁”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(0.6);
						scorePoint.setWrongInfoTemplet("当前第3节未包含第9-13张幻灯片，或者第3节的名称不是“档案保管和销毁”");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

						data.Add(scorePoint.getResult());
						totalScore += scorePoint.getUserScore();
						foreach (var info in scorePoint.getWrongInfo())
						{
							wrongInfo.Add(info);
						}
					}
					catch (Exception e)
					{
						wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
					}
					#endregion
					// The answer document is closed before the user document, each one inside the
					// branch where it was found open.
					answer_doc.Close();
				}
                user_doc.Close();
            }
            // data is added only when non-empty, and OpenDocErrors and WrongInfo likewise only
            // when they have entries.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            // Counts the score points that produced a data entry, at most 26. Each point whose
            // check threw lowers this count by one.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
