/*
 * Grades an invitation-card formatting task by comparing a student's Word files with answer files,
 * opened under fixed names from the given folders. Check opens the first user/answer pair, runs
 * seventeen scoring points on it in a fixed order, and closes it. It then opens the second pair
 * and runs one more point. Each point wraps a CheckPrs result in a ScorePoint, and its result,
 * user score and wrong-info lines are appended to instance fields that every point shares. At the
 * end those fields are packed into one JObject with the results, open errors, wrong-info text, a
 * count and the summed score.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using WordprocessingDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument;
using HorizontalPosition = DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition;
using Newtonsoft.Json.Linq;

using Word.Questions;

namespace Word.Questions
{
    /// <summary>
    /// 请柬.docx
    /// 请柬2.docx，页数为3
    /// </summary>
    class question_142630
    {
        /// <summary>
        /// The JSON object Check returns; its keys are added only after every point has run. None
        /// of these fields is reset inside Check, so a second call on the same instance adds to
        /// whatever the first call left.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives each point's getResult output in the order the points run. Its Count becomes
        /// the "Count" entry, which is 18 when both pairs open and no point throws.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to all four Common.Open calls, so one array gathers whatever those calls
        /// record about files that fail to open. It is reported under "OpenDocErrors".
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the wrong-info lines of every point. It also gets one "评分点…异常" line, with the
        /// exception message, for each point whose try block throws.
        /// </summary>
        JArray wrongInfo = new JArray();
        //（16分）新年将至，公司拟于2013年2月5日下午2:00在中关村海龙大厦办公大楼五层多功能厅举办本公司及其他公司的联谊会，特拟了一份请柬，请排版。
        double totalScore = 0;
        /// <summary>
        /// The user and answer names are identical; the two files differ only by the folder they
        /// are opened from, user_file_path or answer_file_path.
        /// </summary>
        const string user_file = "请柬1.docx";
        const string answer_file = "请柬1.docx";
        /// <summary>
        /// The names for the second pair, graded only by point 5.2 after the first pair has been
        /// closed.
        /// </summary>
        const string user_file_2 = "请柬2.docx";
        const string answer_file_2 = "请柬2.docx";
        /// <summary>
        /// Common.Open assigns these handles through ref. The CheckPrs helpers receive them by ref
        /// too, and each pair is closed with Common.Close before the next pair is opened.
        /// </summary>
        WordprocessingDocument user_doc, answer_doc, user_doc_2, answer_doc_2;

        /// <summary>
        /// Returns a fixed status string; nothing in the class changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// The answer file is opened only after the user file has opened. If either open fails,
        /// every point of that pair is skipped, so none of them adds a result, score or wrong-info
        /// line.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    try
                    {
                        // The callback stores one boolean per key: whether Common.GetParagraph
                        // found a paragraph for the pattern. 请\s*柬$ allows whitespace between the
                        // two characters and needs 柬 at the end of the text, so "请 柬" matches and
                        // "请柬：" does not. The key text "标题" is what the {key} placeholder in the
                        // template refers to.
                        ScorePoint sp1_1 = new ScorePoint(
                            id: "1.1",
                            data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                values.Add("标题", Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex) != null);
                            }, mode: CheckPrs.Mode.EQUAL)
                        );
                        sp1_1.setDescription("请柬1.docx中，应包含请柬标题");
                        sp1_1.setSolution("");
                        // Points 1.1 to 1.5 are worth one each. Across all eighteen points the
                        // setTotalScore values add up to 30.
                        sp1_1.setTotalScore(1);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_1.setWrongInfoTemplet("当前请柬中未包含“{key}”");

                        // The same three steps close every point: append its result, add its user
                        // score to totalScore, and copy its wrong-info lines. A point that throws
                        // before this reaches none of them.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string temp in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp1_2 = new ScorePoint(
                                    id: "1.2",
                                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        // The .+ needs at least one character after 尊敬的, so a
                                        // paragraph holding nothing but 尊敬的 does not count as a
                                        // recipient line.
                                        values.Add("收件人名称", Common.GetParagraph(ref doc, @"尊敬的.+", 1, Common.MatchMode.Regex) != null);
                                    }, mode: CheckPrs.Mode.EQUAL)
                                );
                        sp1_2.setDescription("请柬1.docx中，应包含收件人名称");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(1);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_2.setWrongInfoTemplet("当前请柬中未包含“{key}”");

                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string temp in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint(
                                    id: "1.3",
                                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        // Text match mode is used with a literal string here, so
                                        // the colon and digits need no regex escaping.
                                        values.Add("联谊会时间", Common.GetParagraph(ref doc, "2013年2月5日下午2:00", 1, Common.MatchMode.Text) != null);
                                    }, mode: CheckPrs.Mode.EQUAL)
                                );
                        sp1_3.setDescription("请柬1.docx中，应包含联谊会时间");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(1);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_3.setWrongInfoTemplet("当前请柬中未包含“{key}”");

                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string temp in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp1_4 = new ScorePoint(
                    id: "1.4",
                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        values.Add("联谊会地点", Common.GetParagraph(ref doc, "中关村海龙大厦办公大楼五层多功能厅", 1, Common.MatchMode.Text) != null);
                    }, mode: CheckPrs.Mode.EQUAL)
                );
                        sp1_4.setDescription("请柬1.docx中，应包含联谊会地点");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(1);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp1_4.setWrongInfoTemplet("当前请柬中未包含“{key}”");

                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string temp in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp1_5 = new ScorePoint(
                                   id: "1.5",
                                   data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                   {
                                       values.Add("邀请人", Common.GetParagraph(ref doc, "董事长：王海龙", 1, Common.MatchMode.Text) != null);
                                   }, mode: CheckPrs.Mode.EQUAL)
                               );
                        sp1_5.setDescription("请柬1.docx中，应包含邀请人");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(1);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Unlike 1.1 to 1.4, this template reports the signature as set wrongly
                        // rather than missing, although the check itself is the same presence
                        // test.
                        sp1_5.setWrongInfoTemplet("当前请柬中“{key}”设置错误");

                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string temp in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常" + e.Message);
                    }


                    try
                    {
                        ScorePoint sp2_1 = new ScorePoint(
                       id: "2.1",
                       data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                       {
                           // values is reassigned to the object GetParagraphStyleProperties
                           // returns, replacing the one the caller passed in. The ref parameter
                           // makes the new object visible to CheckCustomProperties. Any jc_val not
                           // containing "both" is then turned into true: "center" becomes true,
                           // "both" stays "both", and an absent jc_val stays null. So two
                           // different non-justified alignments, one per document, both end up as
                           // true.
                           values = GetPrs.GetParagraphStyleProperties(ref doc, @"请\s*柬$", 1, new List<string>() {
                                                             "jc_val"},
                                                Common.MatchMode.Regex);
                           if (values["jc_val"] != null && !values["jc_val"].ToString().Contains("both"))
                           {
                               values["jc_val"] = true;
                           }
                       }, mode: CheckPrs.Mode.EQUAL)
                   );
                        sp2_1.setDescription("请柬1.docx中，标题“请柬”应适当设置对齐方式");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(1);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp2_1.setWrongInfoTemplet("当前标题“请柬”的对齐方式未适当修改");

                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string temp in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint(
                   id: "2.2",
                   data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                   {
                       values = GetPrs.GetParagraphStyleProperties(ref doc, @"请\s*柬$", 1, new List<string>() {
                                                         "rFonts_eastAsia"},
                                            Common.MatchMode.Regex);
                       // Any non-empty east-Asian font name becomes true, so the user's title may
                       // use a different font from the answer's and still give the same value. An
                       // absent or empty font keeps the raw value.
                       if (values["rFonts_eastAsia"] != null && values["rFonts_eastAsia"].ToString() != "")
                       {
                           values["rFonts_eastAsia"] = true;
                       }
                   }, mode: CheckPrs.Mode.EQUAL)
               );
                        sp2_2.setDescription("请柬1.docx中，标题“请柬”应适当改变字体");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(1);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp2_2.setWrongInfoTemplet("当前标题“请柬”的字体未适当修改");

                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string temp in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp2_3 = new ScorePoint(
                       id: "2.3",
                       data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                       {
                           // If no title is found, p is null and values stays empty. The point
                           // then depends only on how CheckCustomProperties treats an empty set.
                           Paragraph p = Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex);
                           double doc_defaultFontSize = Common.DefaultParagraphFontSize(ref doc);
                           if (p != null)
                           {
                               // Only the first run-level property block in the title is read. A
                               // size set on a later run, or only through a style, is not seen by
                               // this check.
                               RunProperties rPr = p.Descendants<RunProperties>().FirstOrDefault();
                               if (rPr != null)
                               {
                                   if (rPr.FontSize != null)
                                   {
                                       values["sz_val"] = rPr.FontSize.Val.ToString();
                                   }
                               }
                               // Worked case, assuming the default is 10.5: a title with sz 44 is
                               // 22 points, which is larger, so sz_val becomes true. A title with
                               // sz 21 is exactly 10.5, so sz_val keeps the string "21".
                               if (values["sz_val"] != null)
                               {
                                   // sz_val is in half-points; the default size is in points.
                                   if (double.Parse(values["sz_val"].ToString()) / 2 > doc_defaultFontSize)
                                   {
                                       values["sz_val"] = true;
                                   }
                               }
                           }
                       }, mode: CheckPrs.Mode.EQUAL)
                   );
                        sp2_3.setDescription("请柬1.docx中，标题“请柬”应适当加大字号");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(1);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp2_3.setWrongInfoTemplet("当前“请柬”字体未适当加大");

                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string temp in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp2_4 = new ScorePoint(
                      id: "2.4",
                      data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                      {
                          // Descendants also reaches paragraphs inside tables. Every paragraph
                          // whose text matches the title pattern is collected, so all of them, not
                          // only the first, are left out of the body comparison below.
                          System.Collections.Generic.List<Paragraph> heads = new List<Paragraph>();
                          foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
                          {
                              if (Regex.IsMatch(p.InnerText, @"请\s*柬$"))
                              {
                                  heads.Add(p);
                              }
                          }
                          // The first matching title supplies the east-Asian font that body
                          // paragraphs are compared with. Without a title the point records result
                          // false and returns at once.
                          Paragraph user_p = Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex);
                          if (user_p == null)
                          {
                              values.Add("result", false);
                              return;
                          }
                          JObject user_values = new JObject();
                          Common.GetParagraphStyleProperties(ref doc, user_p, new List<string>() { "rFonts_eastAsia" },
                                                ref user_values);//字体
                          // Elements yields only top-level body paragraphs. Paragraphs that
                          // Common.IsParagraphEmpty flags, and every title-like paragraph in
                          // heads, are dropped.
                          var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => !Common.IsParagraphEmpty(p) && !heads.Contains(p));
                          if (paragraphs.Any())
                          {
                              foreach (var p in paragraphs)
                              {
                                  JObject temp_values = new JObject();
                                  Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "rFonts_eastAsia" }, ref temp_values);//字体
                                  // When Common.TotalNotEquals returns false for the title and a
                                  // paragraph, that paragraph's run text becomes a key set to
                                  // false. If every paragraph passes, values stays empty. Because
                                  // the marking mode shows the first false property, only one
                                  // offending paragraph is named in the message.
                                  if (!Common.TotalNotEquals(user_values, temp_values))
                                  {
                                      values[Common.ParagraphRunText(p)] = false;
                                  }
                              }
                          }
                          else
                          {
                              values.Add("result", false);
                          }
                      }, mode: CheckPrs.Mode.EQUAL)
                  );
                        sp2_4.setDescription("请柬1.docx中，正文内容应适当改变字体，且与标题不同");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(1.5);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template object pairs the "result" key with its own message and
                        // gives a "default" message for the other keys, such as the paragraph
                        // texts recorded above.
                        sp2_4.setWrongInfoTemplet(new JObject() {
                            { "result", "当前请柬内容有误" },
                            { "default", "当前标题与正文段落未采用不同的字体" }});

                        data.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string temp in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }

                    // This point is not inside a try block. An exception raised here leaves Check
                    // entirely: the Close calls below do not run and no result object is returned.
                    ScorePoint sp2_5 = new ScorePoint(
                  id: "2.5",
                  data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                  {
                      // The document default size is the baseline a body paragraph must exceed to
                      // count as enlarged.
                      double doc_defaultFontSize = Common.DefaultParagraphFontSize(ref doc);//获取默认字号大小
                      Paragraph head = Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex);
                      if (head == null)
                      {
                          values.Add("result", false);
                          return;
                      }
                      JObject head_values = new JObject();
                      Common.GetParagraphStyleProperties(ref doc, head, new List<string>() { "sz_val" },
                                            ref head_values);//字号
                      // head cannot be null here because of the early return above. The title is
                      // excluded by reference, so other paragraphs with the same text are still
                      // checked.
                      var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => !Common.IsParagraphEmpty(p) && !(p == head));
                      if (paragraphs.Any())
                      {
                          foreach (var p in paragraphs)
                          {
                              JObject temp_values = new JObject();
                              Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "sz_val" }, ref temp_values);//字号
                              // A paragraph qualifies only when its sz_val, converted by
                              // SharedStrings.GetFontSize, is above the default and
                              // Common.TotalNotEquals reports that it differs from the title's
                              // values. For example, with a default of 10.5, a 22-point title and
                              // a 14-point body paragraph, the body paragraph qualifies.
                              if (new SharedStrings().GetFontSize(temp_values["sz_val"].ToString()) > doc_defaultFontSize && Common.TotalNotEquals(head_values, temp_values))
                              {
                                  // The phone sentence is removed first, so only the remaining
                                  // text decides the bucket. A paragraph goes under "尊敬的", under
                                  // "正文" if it holds the address, hall and year together, or under
                                  // "董事长" if it holds both signature words. Several paragraphs in
                                  // one bucket set the same key, and a qualifying paragraph that
                                  // fits no bucket records nothing. A date-only line, for
                                  // instance, lacks the address.
                                  string text = Common.ParagraphRunText(p).Replace($"公司联系电话为010－66668888。", "");
                                  if (text.Contains($"尊敬的"))
                                  {
                                      text = $"尊敬的";
                                      values[text] = true;
                                      continue;
                                  }
                                  else if (text.Contains($"中关村海龙大厦") && text.Contains("多功能厅") && text.Contains("2013年"))
                                  {
                                      text = $"正文";
                                      values[text] = true;
                                      continue;
                                  }
                                  else if (text.Contains($"董事长") && text.Contains("王海龙"))
                                  {
                                      text = $"董事长";
                                      values[text] = true;
                                      continue;
                                  }
                              }
                          }
                      }
                      else
                      {
                          // No non-empty top-level paragraph besides the title, so result false is
                          // reported with its own template message.
                          values.Add("result", false);
                      }
                  }, mode: CheckPrs.Mode.EQUAL)
              );
                    sp2_5.setDescription("请柬1.docx中，正文内容应适当加大字号，且与标题不同");
                    sp2_5.setSolution("");
                    sp2_5.setTotalScore(1.5);
                    sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                    sp2_5.setWrongInfoTemplet(new JObject() {
                        { "result", "当前请柬内容有误" },
                        { "default", "当前标题与正文段落未采用不同的字号" }});

                    data.Add(sp2_5.getResult());
                    totalScore += sp2_5.getUserScore();
                    foreach (string temp in sp2_5.getWrongInfo())
                    {
                        wrongInfo.Add(temp);
                    }

                    try
                    {
                        ScorePoint sp2_6 = new ScorePoint(
                      id: "2.6",
                      data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                      {
                          // If no title is found, head is null and the equality test below
                          // excludes nothing.
                          Paragraph head = Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex);
                          var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => !Common.IsParagraphEmpty(p) && !(p == head));
                          if (paragraphs.Any())
                          {
                              foreach (var p in paragraphs)
                              {
                                  JObject temp_values = new JObject();
                                  Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "jc_val" }, ref temp_values);//对齐
                                  if (temp_values["jc_val"] != null && temp_values["jc_val"].ToString() != "both")
                                  {
                                      values["jc_val"] = true;
                                  }
                                  // The break runs on the first pass no matter what, so only the
                                  // first qualifying paragraph is ever examined. A centred first
                                  // paragraph gives jc_val true. A first paragraph set to "both",
                                  // or with no jc at all, records nothing.
                                  break;
                              }
                          }
                      }, mode: CheckPrs.Mode.EQUAL)
                  );
                        sp2_6.setDescription("请柬1.docx中，正文内容应适当设置对齐方式");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(1);
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_6.setWrongInfoTemplet("当前段落“{key}”未适当设置对齐方式");

                        data.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (string temp in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }

                    try
                    {
                        // Each of the four patterns is looked up for occurrence 1, the same index
                        // argument used with Common.GetParagraph elsewhere. Regex mode applies to
                        // all four, and the three keys other than the title pattern contain no
                        // metacharacters, so they match literally. HASVALUES mode reads only
                        // spacing_line.
                        ScorePoint sp2_7 = new ScorePoint(
                        id: "2.7",
                        data: CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,
                        paras: new JObject() { { @"请\s*柬$", 1 }, { "尊敬的", 1 }, { "新年将至", 1 }, { "董事长", 1 } },
                        ele_list: new List<string>() {
                         "spacing_line"
                        },
                        match_mode: Common.MatchMode.Regex,
                        mode: CheckPrs.Mode.HASVALUES)
                    );
                        sp2_7.setDescription("请柬1.docx中，应适当加大行间距");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(1);
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_7.setWrongInfoTemplet("当前未适当加大行间距");

                        data.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (string temp in sp2_7.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp2_8 = new ScorePoint(
                    id: "2.8",
                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // No return follows the false result. The loop still runs, and with head
                        // null the equality filter excludes nothing.
                        Paragraph head = Common.GetParagraph(ref doc, @"请\s*柬$", 1, Common.MatchMode.Regex);
                        if (head == null)
                        {
                            values.Add("result", false);
                        }
                        // If this set is empty as well as head being null, values.Add is called
                        // twice with the same key "result".
                        var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => !Common.IsParagraphEmpty(p) && !(p == head));
                        if (!paragraphs.Any())
                        {
                            values.Add("result", false);
                        }
                        foreach (var p in paragraphs)
                        {
                            JObject temp_values = new JObject();
                            // Both the line-based and the absolute before/after spacing are
                            // requested. HasValues is true as soon as any one of the four is
                            // present, so a paragraph with only space-after set already qualifies.
                            Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "spacing_beforeLines", "spacing_afterLines", "spacing_before", "spacing_after" }, ref temp_values);//段落后距，前距
                            if (temp_values.HasValues)
                            {
                                // The same phone-sentence removal and three-bucket keying as point
                                // 2.5. Here a paragraph qualifies by having any paragraph spacing
                                // rather than a larger font size.
                                string text = Common.ParagraphRunText(p).Replace($"公司联系电话为010－66668888。", "");
                                if (text.Contains($"尊敬的"))
                                {
                                    text = $"尊敬的";
                                    values[text] = true;
                                    continue;
                                }
                                else if (text.Contains($"中关村海龙大厦") && text.Contains("多功能厅") && text.Contains("2013年"))
                                {
                                    text = $"正文";
                                    values[text] = true;
                                    continue;
                                }
                                else if (text.Contains($"董事长") && text.Contains("王海龙"))
                                {
                                    text = $"董事长";
                                    values[text] = true;
                                    continue;
                                }
                            }
                        }
                    }, mode: CheckPrs.Mode.EQUAL));
                        sp2_8.setDescription("请柬1.docx中，应适当加大段间距");
                        sp2_8.setSolution("");
                        sp2_8.setTotalScore(1);
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_8.setWrongInfoTemplet(new JObject() {
                            { "result", "当前请柬内容有误" },
                            { "default", "当前未加大段落的段间距" }});

                        data.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (string temp in sp2_8.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp3_1 = new ScorePoint(
                        id: "3.1",
                        data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the first Drawing in the body is inspected. The Picture test
                            // looks at the whole body, so it can be met by a picture outside that
                            // first drawing.
                            var body = doc.MainDocumentPart.Document.Body;
                            Drawing image = body.Descendants<Drawing>().FirstOrDefault();
                            if (image != null && body.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any())
                            {
                                // Only anchored drawings carry a horizontal position; an inline
                                // image has none. Then ph is null and no key is recorded, not even
                                // false.
                                var ph = image.Descendants<HorizontalPosition>().FirstOrDefault();
                                // A page-relative position passes when aligned left or offset
                                // below 1800000. Any other frame, including a missing
                                // relativeFrom, passes when aligned left or offset below 1000000.
                                // An offset of 1500000 therefore passes on the page branch and
                                // fails on the other. The vertical position is not read.
                                if (ph != null && ph.RelativeFrom?.Value.ToString() == "Page")
                                {
                                    if (ph.HorizontalAlignment != null && ph.HorizontalAlignment.InnerText.ToString() == "left")
                                    {
                                        values.Add("position", true);
                                    }
                                    else if (ph.PositionOffset != null && ph.PositionOffset.InnerText.ToInt() < 1800000)
                                    {
                                        values.Add("position", true);
                                    }
                                }
                                else if (ph != null && ph.RelativeFrom?.Value.ToString() != "Page")
                                {
                                    if (ph.HorizontalAlignment != null && ph.HorizontalAlignment.InnerText.ToString() == "left")
                                    {
                                        values.Add("position", true);
                                    }
                                    else if (ph.PositionOffset != null && ph.PositionOffset.InnerText.ToInt() < 1000000)
                                    {
                                        values.Add("position", true);
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the body has no drawing or no picture. An anchored
                                // image that fails both position tests instead leaves values
                                // empty.
                                values.Add("position", false);
                            }
                        }, mode: CheckPrs.Mode.EQUAL)
                    );
                        sp3_1.setDescription("请柬1.docx中，应在左下角插入考生文件夹中的图片");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(3);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp3_1.setWrongInfoTemplet("当前未插入一副图片");

                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string temp in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp4_1 = new ScorePoint(
                    id: "4.1",
                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The point records result true only when pgMar_top, parsed by
                        // Common.String2Double, is strictly above 2.54. A value of 3 gives true,
                        // while exactly 2.54 or a missing margin records nothing.
                        JObject sect_values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgMar_top" });
                        if (sect_values["pgMar_top"] != null)
                        {
                            if (Common.String2Double(sect_values["pgMar_top"].ToString()) > 2.54)
                            {
                                values.Add("result", true);
                            }
                        }
                    }, mode: CheckPrs.Mode.EQUAL)
                );
                        sp4_1.setDescription("请柬1.docx中，应适当加大上边距");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(2);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp4_1.setWrongInfoTemplet("当前未加大文档的上边距");

                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string temp in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp4_2 = new ScorePoint(
                    id: "4.2",
                    data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Reads the text of the "default" header. The dot in the pattern matches
                        // any one character, so the two digit groups may be joined by an ASCII
                        // hyphen, a full-width dash or a space. Digits written with no separator
                        // do not match.
                        JObject header_values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string>() { "text" });
                        if (header_values["text"] != null && Regex.IsMatch(header_values["text"].ToString(), @"010.66668888"))
                        {
                            values.Add("result", true);
                        }
                    }, mode: CheckPrs.Mode.EQUAL)
                );
                        sp4_2.setDescription("请柬1.docx中，页眉内容应包含本公司的联系电话");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(3);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp4_2.setWrongInfoTemplet("当前页眉内容未包含公司的联系电话");

                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string temp in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常" + e.Message);
                    }

                    try
                    {
                        // Compares, in EQUAL mode, the field codes of the first paragraph matching
                        // 尊敬的 in the two documents. A user paragraph without the expected merge
                        // field therefore differs from the answer.
                        ScorePoint sp5_1 = new ScorePoint(
                   id: "5.1",
                   data: CheckPrs.CheckParagraphAllFieldCodes(ref user_doc, ref answer_doc,
                   para_key: @"尊敬的",
                   para_index: 1, mode: CheckPrs.Mode.EQUAL)
               );
                        sp5_1.setDescription("请柬1.docx中，“尊敬的”后面应存在姓名域");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(3);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("当前“尊敬的”后面未存在姓名域");

                        data.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string temp in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }

                    // The answer handle is closed before the user handle. Each Close runs only
                    // inside the branch where its Open succeeded.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // The second pair is opened whatever happened with the first. A failure here skips
            // only point 5.2.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {
                        ScorePoint sp5_2 = new ScorePoint(
                   id: "5.2",
                   data: CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                   {
                       // Each of the three recipient names is a separate key found by a text
                       // match, and no page count is read. With the first-false marking mode, only
                       // the first missing name is reported.
                       values.Add("王选", Common.GetParagraph(ref doc, "王选", 1, Common.MatchMode.Text) != null);
                       values.Add("李鹏", Common.GetParagraph(ref doc, "李鹏", 1, Common.MatchMode.Text) != null);
                       values.Add("江汉民", Common.GetParagraph(ref doc, "江汉民", 1, Common.MatchMode.Text) != null);
                   }, mode: CheckPrs.Mode.EQUAL)
               );
                        sp5_2.setDescription("请柬2.docx中，应存在3页请柬");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(5);
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2.setWrongInfoTemplet("当前页数设置错误");

                        data.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string temp in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty. Count, Score and
            // Style are always present, so a run where no file opens still returns Count 0 and
            // Score 0.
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
            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over the points that produced a result. It cannot
            // exceed the 30 given by the setTotalScore values.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
