/*
 * Grades two word-processing documents from one exercise against answer copies of the same
 * documents and returns a JSON report. Check opens each user/answer pair through Common.Open, runs
 * a fixed sequence of score points on it, and then closes both documents before it moves to the
 * next pair. The second pair is graded whether or not the first pair opened. Each score point
 * pairs a CheckPrs comparison with a ScorePoint. The comparison is either a built-in
 * style-property lookup or a delegate that pulls values out of a document. The ScorePoint turns
 * that comparison into a result entry, a score and wrong-answer messages. Results, messages and
 * the running score build up in instance fields, which Check turns into the returned object at the
 * end.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    class question_154581
    {
        /// <summary>
        /// Running sum of getUserScore over each score point that finishes without an exception. It
        /// is written to the "Score" key at the end.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Each user constant holds the same file name as its answer constant. The same name is
        /// passed to Common.Open once with the user path and once with the answer path.
        /// </summary>
        const string user_file_1 = "WPS文字1.docx";
        const string answer_file_1 = "WPS文字1.docx";
        const string user_file_2 = "WPS文字2.docx";
        const string answer_file_2 = "WPS文字2.docx";
        /// <summary>
        /// A document field is usable only between its successful Common.Open and the matching
        /// Common.Close in Check.
        /// </summary>
        WordprocessingDocument user_doc_1, answer_doc_1, user_doc_2, answer_doc_2;
        /// <summary>
        /// result, data, openDocErrors and wrongInfo are created once per instance, and Check never
        /// clears them, so each instance handles a single Check call. A second call would keep the
        /// earlier entries and score, and Json.NET's JObject.Add throws when "Count" or "Score" is
        /// already present.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one getResult entry per completed score point, in grading order. Its Count becomes
        /// "Count" in the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call. It is reported as "OpenDocErrors" only when it
        /// ends non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects ScorePoint wrong-info messages, plus one message per score point that throws,
        /// built from the point id and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a constant string; Check does not consult it.
        /// </summary>
        public string Availability()
        { 
          return "available";

        }

        /// <summary>
        /// Grades the first document pair, then the second, then assembles the report. A failure
        /// inside one score point is caught locally, so the remaining points still run. A pair that
        /// fails to open skips all of its points, so Count drops by that pair's points (7 for the
        /// first, 9 for the second), while Score keeps whatever the other pair earned.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
           // The answer document is opened only after the user document succeeds, and this nesting
           // fixes the close order. The answer is closed inside, and the user document is closed
           // after it, even when the answer fails to open.
           if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors))
           {
               if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
               {
                   //1. 评分点1:
                   try
                   {
                       // Point 1.1 asks CheckPrs to compare only the name_val key of the style
                       // found under this name in both documents. The point is worth 8.
                       ScorePoint score_point = new ScorePoint("1.1", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"name_val"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中应存在样式“城市介绍”");
                       score_point.setSolution("");
                       score_point.setTotalScore(8);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前不存在样式“城市介绍”");

                       // Result, score and messages are read only after every setter above has
                       // run, so the setters must stay before these reads. If anything above
                       // throws, none of the three is recorded and the catch adds a single message
                       // instead.
                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       // The point's own messages are copied one by one into the shared wrongInfo
                       // array.
                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       // The point id in the message ties the failure to its score point; data and
                       // totalScore get nothing for it.
                       wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // Points 1.2 to 1.4 share one shape. A general template with {key} and
                        // {refValue} placeholders is set first, then replaced by a fixed message
                        // when the user side has no data at all.
                        ScorePoint score_point = new ScorePoint("1.2", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"sz_val"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中样式“城市介绍”的字号应为小四号");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前样式“城市介绍”的{key}未设置为“{refValue}”");

                       // HasValues is false when getUserData holds no entry. The second
                       // setWrongInfoTemplet call comes after the general one, so it is the
                       // template in place when getResult and getWrongInfo are read.
                       if(score_point.getUserData().HasValues == false)
                           score_point.setWrongInfoTemplet("当前样式“城市介绍”的字号未修改");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // Point 1.3 applies the 1.2 pattern to the jc_val key.
                        ScorePoint score_point = new ScorePoint("1.3", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"jc_val"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中样式“城市介绍”的段落对齐方式应为两端对齐");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前样式“城市介绍”的{key}未设置为“{refValue}”");

                       if (score_point.getUserData().HasValues == false)
                           score_point.setWrongInfoTemplet("当前样式“城市介绍”的段落对齐方式未修改");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // Point 1.4 applies the same pattern to ind_firstLineChars.
                        ScorePoint score_point = new ScorePoint("1.4", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"ind_firstLineChars"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中样式“城市介绍”应设置首行缩进2字符");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前样式“城市介绍”的{key}未设置为“{refValue}”");

                       if (score_point.getUserData().HasValues == false)
                           score_point.setWrongInfoTemplet("当前样式“城市介绍”的缩进方式未修改");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // Two keys are compared together. This is the only point here that uses
                        // the SHOW_ALL_FALSE_PROPERTIES marking mode, set below.
                        ScorePoint score_point = new ScorePoint("1.5", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"spacing_beforeLines", "spacing_afterLines"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中样式“城市介绍”的段落间距应设置为段前、段后0.5行");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                       score_point.setWrongInfoTemplet("当前样式“城市介绍”的段落间距未修改");

                       // The fixed "not modified" message set above stays only when the user data
                       // is empty. Otherwise setWrongInfoTemplet is called once per user entry
                       // with the same template, whose text ends in the line suffix. For example,
                       // if both spacing keys appear in the user data, the call is made twice.
                       JObject userData = score_point.getUserData();
                       if (userData.HasValues)
                       {
                           foreach (var item in userData)
                               score_point.setWrongInfoTemplet("当前样式“城市介绍”的{key}未设置为“{refValue}”行");
                       }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // snapToGrid_val is compared like the keys above, but with one fixed
                        // message and no empty-data branch.
                        ScorePoint score_point = new ScorePoint("1.6", CheckPrs.CheckStyleProperties(ref user_doc_1, ref answer_doc_1,"城市介绍",new List<string>{"snapToGrid_val"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中样式“城市介绍”应取消相对于文档网络对齐");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前样式“城市介绍”未取消相对于文档网络对齐");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Point 1.7 supplies its own extraction. The delegate receives a document
                       // and fills values with one true entry per qualifying paragraph text.
                       // CheckCustomProperties then compares what is gathered for the user and
                       // answer documents.
                       ScorePoint score_point = new ScorePoint("1.7",
                           CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                           delegate (ref WordprocessingDocument doc, ref JObject values)
                           {
                               // Looks up both the paragraph style and its linked character style
                               // by name. Either may be missing, which leaves its id null.
                               Style style = Common.GetStyleByName(ref doc, "城市介绍");
                               Style style1 = Common.GetStyleByName(ref doc, "城市介绍 Char");
                               string styleId = null, styleId1 = null;
                               if (style != null) styleId = style.StyleId;
                               if (style1 != null) styleId1 = style1.StyleId;

                               // Without the paragraph style no paragraph can match, so values
                               // stays empty.
                               if (styleId != null)
                               {
                                   // Only direct children of the body are scanned, so paragraphs
                                   // inside tables or other containers are not considered.
                                   // Paragraphs whose text is blank after Trim are skipped, as are
                                   // those whose paragraph style id differs from this style's id.
                                   foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Trim().Length > 0 && p.ParagraphProperties?.ParagraphStyleId?.Val == styleId))
                                   {
                                       // Runs with no Text child are left out of both the style
                                       // test below and the collected text.
                                       IEnumerable<Run> tempRuns = p.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                       if (styleId1 != null)
                                       {
                                           // A run passes if it has no run properties, no run
                                           // style, or a run style equal to the character style's
                                           // id. One run with any other run style drops the whole
                                           // paragraph. Example: runs A (no rStyle) and B (rStyle
                                           // equal to styleId1) keep the paragraph, but adding a
                                           // run C with a different rStyle skips it. This test is
                                           // not applied when the character style does not exist.
                                           if (tempRuns.Where(r => r.RunProperties?.RunStyle != null && r.RunProperties.RunStyle?.Val != styleId1).Any())
                                               continue;
                                       }

                                       // The key is the concatenated text of the kept runs.
                                       // Paragraphs with identical text share one key, so
                                       // duplicates collapse into a single entry.
                                       string result = "";
                                       foreach (Run r in tempRuns)
                                           result += r.InnerText;
                                       values[result] = true;
                                   }
                               }
                           }
                           , CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字1.docx中除蓝色文本外的所有文本应使用样式“城市介绍”");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       // With no user entries, one general message is set. Otherwise
                       // setWrongInfoTemplet is called once per user entry with a template whose
                       // {key} placeholder stands where the paragraph text goes.
                       JObject userData = score_point.getUserData();
                       if (userData.HasValues == false)
                           score_point.setWrongInfoTemplet("当前除蓝色文本外的所有文本未使用样式“城市介绍”");
                       else
                       {
                           foreach (var item in userData)
                               score_point.setWrongInfoTemplet("当前除蓝色文本外，段落“{key}...”未使用样式“城市介绍”");
                       }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                   }
                   // Every point's exceptions are caught inside its own try, so this close is
                   // reached whenever the answer document opened.
                   Common.Close(ref answer_doc_1);
               }
               Common.Close(ref user_doc_1);
           }

           // The second pair is opened regardless of how the first pair fared. This open call
           // passes an extra true argument that the other three calls omit.
           if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, true))
           {
               if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
               {
                   try
                   {
                       // The Normal style is looked up by this name in both documents, and
                       // rFonts_eastAsia is the only key compared. The template shows the user's
                       // own value through {userValue}.
                       ScorePoint score_point = new ScorePoint("2.1", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2,"Normal",new List<string>{"rFonts_eastAsia"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中正文样式的中文字体应设置为宋体");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前正文样式的中文字体为“{userValue}”");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                   }

                   try
                   {
                       ScorePoint score_point = new ScorePoint("2.2",
                           CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                           delegate (ref WordprocessingDocument doc, ref JObject values)
                           {
                               JObject jobj = new JObject();
                               Style style = Common.GetStyleByName(ref doc, "Normal");
                               if (style != null)
                               {
                                   // GetChildAttributes is asked for rPr_rFonts_ascii and writes
                                   // into a scratch object. A found value is stored under the
                                   // shorter rFonts_ascii key, so both documents produce the same
                                   // key.
                                   Common.GetChildAttributes(style, new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                   if (jobj["rPr_rFonts_ascii"] != null)
                                       values.Add("rFonts_ascii", jobj["rPr_rFonts_ascii"].ToString());
                                   else
                                   {
                                       // Every link from the main part to the typeface is
                                       // null-conditional, so a document without a theme part,
                                       // font scheme, major font or Latin font produces no entry.
                                       DocumentFormat.OpenXml.Drawing.Theme theme1 = doc.MainDocumentPart?.ThemePart?.Theme;
                                       string font = theme1?.ThemeElements?.FontScheme?.MajorFont?.LatinFont?.Typeface?.ToString();
                                       if (font != null)
                                           values["rFonts_ascii"] = font;
                                   }
                               }
                         
                           }
                           , CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中正文样式的西文字体应设置为Times New Roman");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前正文样式的西文字体为“{userValue}”");
                        // If a user value equals the literal checked here, the message switches to
                        // a "not modified" one, and break stops at the first match. Any other
                        // value keeps the {userValue} template.
                        foreach (var item in score_point.getUserData())
                        {
                            if(item.Value.ToString()=="Calibri Light")
                            {
                                score_point.setWrongInfoTemplet("当前正文样式的西文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Points 2.3 to 2.5 repeat 2.1 for the heading 1, heading 2 and heading 3
                       // styles.
                       ScorePoint score_point = new ScorePoint("2.3", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2,"heading 1",new List<string>{"rFonts_eastAsia"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题1”样式的中文字体应设置为黑体");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题1”样式的中文字体为“{userValue}”");
                        // Same kind of switch as in 2.2, but against the East Asian font literal.
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "宋体")
                            {
                                score_point.setWrongInfoTemplet("当前“标题1”样式的中文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Same as 2.3, for heading 2.
                       ScorePoint score_point = new ScorePoint("2.4", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2,"heading 2",new List<string>{"rFonts_eastAsia"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题2”样式的中文字体应设置为黑体");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题2”样式的中文字体为“{userValue}”");
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "宋体")
                            {
                                score_point.setWrongInfoTemplet("当前“标题2”样式的中文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Same as 2.3, for heading 3.
                       ScorePoint score_point = new ScorePoint("2.5", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2,"heading 3",new List<string>{"rFonts_eastAsia"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题3”样式的中文字体应设置为黑体");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题3”样式的中文字体为“{userValue}”");
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "宋体")
                            {
                                score_point.setWrongInfoTemplet("当前“标题3”样式的中文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Point 2.6 resolves heading 1's ASCII font in three layers, each
                       // overwriting values["rFonts_ascii"]. The order is the theme's major Latin
                       // typeface, then the rPr font of the style named by BasedOn, then the
                       // heading's own rPr font. Example: the theme gives font A, the base style
                       // sets nothing and heading 1 sets font B, so the entry ends as font B.
                       ScorePoint score_point = new ScorePoint("2.6",
                           CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                           delegate (ref WordprocessingDocument doc, ref JObject values)
                           {
                               JObject jobj = new JObject();
                               DocumentFormat.OpenXml.Drawing.Theme theme1 = doc.MainDocumentPart?.ThemePart?.Theme;
                               string font = theme1?.ThemeElements?.FontScheme?.MajorFont?.LatinFont?.Typeface?.ToString();
                               if (font != null)
                                   values["rFonts_ascii"] = font;
                                Style style = Common.GetStyleByName(ref doc, "heading 1");
                               if (style != null)
                               {
                                   // Only one level of BasedOn is followed, so a font set further
                                   // up the chain is not seen here.
                                   if (style.BasedOn != null)
                                   {
                                       string styleId = style.BasedOn.Val;
                                       Common.GetChildAttributes(Common.GetStyleById(ref doc , styleId), new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                       if (jobj["rPr_rFonts_ascii"] != null)
                                           values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                                   }
                                   // The heading's own setting is read last, so it takes
                                   // precedence over both the base style and the theme.
                                   Common.GetChildAttributes(style, new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                   if (jobj["rPr_rFonts_ascii"] != null)
                                       values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                               }
                         
                           }
                           , CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题1”样式的西文字体应设置为Times New Roman");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题1”样式的西文字体为“{userValue}”");
                        // Same "not modified" switch and literal as in point 2.2.
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "Calibri Light")
                            {
                                score_point.setWrongInfoTemplet("当前“标题1”样式的西文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // Point 2.7 is the same three-layer lookup as 2.6, applied to heading 2.
                       ScorePoint score_point = new ScorePoint("2.7",
                           CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                           delegate (ref WordprocessingDocument doc, ref JObject values)
                           {
                               JObject jobj = new JObject();
                               DocumentFormat.OpenXml.Drawing.Theme theme1 = doc.MainDocumentPart?.ThemePart?.Theme;
                               string font = theme1?.ThemeElements?.FontScheme?.MajorFont?.LatinFont?.Typeface?.ToString();
                               if (font != null)
                                   values["rFonts_ascii"] = font;
                               Style style = Common.GetStyleByName(ref doc, "heading 2");
                               if (style != null)
                               {
                                   if (style.BasedOn != null)
                                   {
                                       string styleId = style.BasedOn.Val;
                                       Common.GetChildAttributes(Common.GetStyleById(ref doc , styleId), new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                       if (jobj["rPr_rFonts_ascii"] != null)
                                           values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                                   }
                                   Common.GetChildAttributes(style, new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                   if (jobj["rPr_rFonts_ascii"] != null)
                                       values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                               }
                         
                           }
                           , CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题2”样式的西文字体应设置为Times New Roman");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题2”样式的西文字体为“{userValue}”");
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "Calibri Light")
                            {
                                score_point.setWrongInfoTemplet("当前“标题2”样式的西文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                   }

                   try
                   {
                        // Point 2.8 repeats the three-layer lookup for heading 3.
                        ScorePoint score_point = new ScorePoint("2.8",
                           CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                           delegate (ref WordprocessingDocument doc, ref JObject values)
                           {
                               JObject jobj = new JObject();
                               DocumentFormat.OpenXml.Drawing.Theme theme1 = doc.MainDocumentPart?.ThemePart?.Theme;
                               string font = theme1?.ThemeElements?.FontScheme?.MajorFont?.LatinFont?.Typeface?.ToString();
                               if (font != null)
                                   values["rFonts_ascii"] = font;
                               Style style = Common.GetStyleByName(ref doc, "heading 3");
                               if (style != null)
                               {
                                   if (style.BasedOn != null)
                                   {
                                       string styleId = style.BasedOn.Val;
                                       Common.GetChildAttributes(Common.GetStyleById(ref doc , styleId), new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                       if (jobj["rPr_rFonts_ascii"] != null)
                                           values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                                   }
                                   Common.GetChildAttributes(style, new List<string> { "rPr_rFonts_ascii" }, ref jobj);
                                   if (jobj["rPr_rFonts_ascii"] != null)
                                       values["rFonts_ascii"] = jobj["rPr_rFonts_ascii"].ToString();
                               }
                         
                           }
                           , CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题3”样式的西文字体应设置为Times New Roman");
                       score_point.setSolution("");
                       score_point.setTotalScore(6);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题3”样式的西文字体为“{userValue}”");
                        foreach (var item in score_point.getUserData())
                        {
                            if (item.Value.ToString() == "Calibri Light")
                            {
                                score_point.setWrongInfoTemplet("当前“标题3”样式的西文字体未修改");
                                break;
                            }
                        }

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                   }

                   try
                   {
                       // pageBreakBefore on heading 1 is compared with the same helper as 2.3, and
                       // the point is worth 8, like 1.1. The sixteen totals set in this method sum
                       // to 100: 44 for the first file and 56 for the second.
                       ScorePoint score_point = new ScorePoint("2.9", CheckPrs.CheckStyleProperties(ref user_doc_2, ref answer_doc_2,"heading 1",new List<string>{"pageBreakBefore"},true,CheckPrs.Mode.EQUAL));
                       score_point.setDescription("WPS文字2.docx中“标题1”样式应设置段前分页");
                       score_point.setSolution("");
                       score_point.setTotalScore(8);
                       score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                       score_point.setWrongInfoTemplet("当前“标题1”样式未设置段前分页");

                       data.Add(score_point.getResult());
                       totalScore = totalScore + score_point.getUserScore();

                       foreach (string info in score_point.getWrongInfo())
                           wrongInfo.Add(info);
                   }
                   catch (System.Exception e)
                   {
                       wrongInfo.Add("评分点2.9异常!(" + e.Message + ")");
                   }
                   // Answer closed before user, as in the first pair.
                   Common.Close(ref answer_doc_2);
               }
               Common.Close(ref user_doc_2);
           }
           
            // data is added only when at least one point completed, while Count below is always
            // written. A run where nothing opened therefore returns Count 0 with no data key.
            if (data.HasValues)
                result.Add("data", data);

            // OpenDocErrors and WrongInfo appear only when non-empty; Any comes from LINQ over the
            // array's tokens.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);

            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over completed points only; points that threw add
            // nothing.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }
    }
}
