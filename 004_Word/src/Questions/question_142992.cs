/*
 * Grades a submitted word-processing document against an answer document and returns a JSON
 * report. Check opens the user document first and the answer document second. Only when both are
 * open does it run 37 scoring points in a fixed order, each inside its own try/catch so that one
 * failing point does not stop the rest. Each point wraps a CheckPrs comparison in a ScorePoint and
 * sets its description, total, marking mode and wrong-info template. It then appends the point's
 * result to data, its user score to totalScore and its messages to wrongInfo. The answer document
 * is closed before the user document, and the collected arrays are then folded into the returned
 * JObject.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Word;
using DocumentFormat.OpenXml.Packaging;
namespace Word.Questions
{
    /// <summary>
    /// Holds the state of one grading run. The JSON containers and the score below are instance
    /// fields that Check fills and never clears, so each instance serves a single call. A second
    /// Check on the same object would append to the same arrays and then fail at
    /// result.Add("Count", ...), because Newtonsoft's JObject.Add throws when a property with that
    /// name already exists.
    /// </summary>
    class question_142992
    {
        /// <summary>
        /// Report returned by Check. It gets its data, OpenDocErrors, WrongInfo, Count, Score and
        /// Style properties only in the closing lines of Check, after both documents are closed.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Receives one entry per scoring point that reaches data.Add. Its size becomes Count in
        /// the report: 37 when every point completes, fewer when a block throws before adding.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Filled only through the ref argument passed to Common.Open; no scoring point writes to
        /// it. It appears in the report under OpenDocErrors only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every ScorePoint's getWrongInfo, plus one text for each point
        /// whose block threw. That text starts with the point number, so a reader can tell which
        /// point failed.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed points. The totals set on the 37 points
        /// add up to 30.0: 0.4 for 1.1, ten points at 1.0 (3.5 to 3.14 and 8.2 to 8.4 minus
        /// overlaps aside), and the rest at 0.7 or 0.8.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// File names joined with the folder paths given to Check. The user and answer names are
        /// the same string, so the two documents are told apart only by the paths passed in.
        /// </summary>
        private string user_file = "WPS文字.docx";
        private string source_file = "WPS文字素材.docx";
        private string answer_file = "WPS文字.docx";
        /// <summary>
        /// Handles set by Common.Open through ref and released by Common.Close. Every CheckPrs and
        /// GetPrs call below reads them while both are open, and all but points 2.1 and 9.2 pass
        /// them by ref.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Reports that this grader can be used. It returns the same constant string on every call
        /// and reads no fields.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the report. The nested opens make the order
        /// strict: the answer document is tried only after the user document has opened, and
        /// scoring needs both. If the user document fails to open, nothing is scored and the report
        /// holds only OpenDocErrors (when present), Count 0, Score 0 and Style. If only the answer
        /// document fails, the user document is still closed before the report is built.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // A false return means the user file could not be opened. Control then skips every
            // scoring point and goes straight to building the report.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Reached only with the user document open. If this open fails, all points are
                // skipped, but Common.Close(ref user_doc) below still runs.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Each point follows the same shape: build a ScorePoint from a CheckPrs
                    // result, configure it, then add its result, score and messages. An exception
                    // anywhere inside the try adds one "评分点<number>异常" text carrying the exception
                    // message, and the next point still runs. Anything already added to data or
                    // totalScore before the throw stays.
                    try
                    {
                        // Checks for the saved file by its path and fixed name. This point only
                        // runs after Common.Open has already succeeded for the same path and name.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        scorePoint.setDescription("“WPS文字素材.docx”应另存为“WPS文字.docx”");
                        scorePoint.setSolution("");
                        // At 0.4, this is the smallest total in the run; every other point uses
                        // 0.7, 0.8 or 1.0.
                        scorePoint.setTotalScore(0.4);
                        // The template set below has no {key} or {userValue} placeholder, so its
                        // text is the same whichever property is false.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未存在“WPS文字.docx”");
                        // getResult is added before getUserScore is read. If reading the score
                        // threw, the entry would remain in data while totalScore would miss that
                        // point.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // The messages are copied item by item, so each one sits directly in
                        // wrongInfo instead of inside a nested array.
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // This message wraps the exception text in "!(" and ")", as do points 2.2
                        // and 1.1. Most other points append the text directly after "异常", so the
                        // two formats differ only in punctuation.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The check for this point is written as C# statements inside a string
                        // rather than as a delegate, so errors in it are not caught when this file
                        // is built. The text reads page width and height for section index -1. It
                        // returns early with no keys if fewer than two values come back; otherwise
                        // it stores one bool per dimension. Both bounds are exclusive: a width of
                        // 18.4 gives true, while exactly 18.0 or 18.9 gives false. The height must
                        // lie strictly between 25.7 and 26.5.
                        string setter = "JObject value = GetPrs.GetSectionProperties(ref doc,-1,  new List<string> { \"pgSz_w\", \"pgSz_h\" });" +
                                        "if (value.Count < 2) return values;" +
                                        "values[\"pgSz_w\"] = Common.String2Double(value[\"pgSz_w\"].ToString()) > 18.0 && Common.String2Double(value[\"pgSz_w\"].ToString()) < 18.9;" +
                                        "values[\"pgSz_h\"] = Common.String2Double(value[\"pgSz_h\"].ToString()) > 25.7 && Common.String2Double(value[\"pgSz_h\"].ToString()) < 26.5; ";
                        // The documents are passed without ref here, together with an empty
                        // string, the statement text and null. Point 9.2 uses the same call shape.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", setter, null, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，纸张大小应修改为“16开”");
                        scorePoint.setSolution("");
                        // Points 2.1 through 2.6 each carry 0.7, which gives 4.2 for the
                        // page-setup group.
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前纸张大小未设置为16开");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Mode.EQUAL is passed for every comparison in this method. Only the
                        // CheckPrs method and the requested keys change from point to point.
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }
                    try
                    {
                        // The delegate receives a document and the values object to fill. It only
                        // ever writes mirrorMargins, and only as true, so a document without
                        // mirrored margins leaves values empty rather than holding false.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                                          {
                                              // Requests two keys: the presence of the
                                              // mirror-margins setting and its val attribute.
                                              JObject settings = GetPrs.GetSettings(ref doc, new List<string>() { "mirrorMargins", "mirrorMargins_val" });
                                              // The presence of the setting alone counts, whatever
                                              // its attribute holds.
                                              if (settings["mirrorMargins"] != null)
                                              {
                                                  values["mirrorMargins"] = true;
                                              }
                                              // The attribute is compared as the exact string "1".
                                              // Any other text leaves the key to the presence test
                                              // above.
                                              if (settings["mirrorMargins_val"] != null && settings["mirrorMargins_val"].ToString() == "1")
                                              {
                                                  values["mirrorMargins"] = true;
                                              }
                                          }, CheckPrs.Mode.EQUAL));
                        // This point is configured through properties instead of the setX methods
                        // used everywhere else, and no solution text is set.
                        scorePoint.Description = "WPS文字.docx中，页码范围应修改为“对称页边距”";
                        scorePoint.TotalScore = 0.7;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未设置为“对称页边距”";
                        // The point is added to the report only after all four properties are
                        // assigned.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the top and bottom margins of section index -1 from both
                        // documents. The template below carries {key} and {userValue} placeholders
                        // followed by the unit cm.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，上、下边距应分别修改为“2.5cm”,“2cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // One template string serves both margins; {key} tells the messages apart.
                        scorePoint.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);
                    }
                    try
                    {
                        // Reads the left and right margins, which the description and templates
                        // name as the inner and outer margins. The templates below are keyed per
                        // property, so each side gets its own wording.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，内、外侧边距应分别修改为“2.5cm”,“2cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The property names of this template object are the same strings as the
                        // keys requested above, pgMar_left and pgMar_right.
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("pgMar_left", "当前【页面内侧边距】为{userValue}cm");
                        wrongInfoTemp.Add("pgMar_right", "当前【页面外侧边距】为{userValue}cm");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常" + ex.Message);
                    }
                    try
                    {
                        // Reads only the gutter of section index -1, using the same
                        // {key}/{userValue} template as 2.3.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，装订线位置为“1cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常" + ex.Message);
                    }
                    try
                    {
                        // Reads the footer distance of section index -1, reported through the same
                        // template as 2.3 and 2.5.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，页脚距边界应修改为“1cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常" + ex.Message);
                    }
                    try
                    {
                        // Expected heading-1 texts. Each one found inside a heading-1 paragraph of
                        // a document becomes a key in values.
                        List<string> titles = new List<string> { "了解会计电算化与财务软件", "建楼打地基——系统设置", "在总账中进行基础账务处理", "账簿查询与打印", "财务报表编制与日常管理" };
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The returned object is keyed by paragraph text, since the loop below
                            // tests title.Key against the expected texts.
                            JObject heading1Text = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 1");
                            // For each heading-1 paragraph, the expected list is scanned in order;
                            // the first contained title is recorded and the inner loop breaks. A
                            // title never found leaves no key, and one found twice writes the same
                            // key again. Example: a paragraph reading "了解会计电算化与财务软件（一级标题）"
                            // contains the first entry, so values gets that key set to "heading
                            // 1".
                            foreach (var title in heading1Text)
                            {
                                foreach (string eTitle in titles)
                                {
                                    // TrimAll runs on the paragraph text before the test. Contains
                                    // lets the paragraph hold more than the title, such as
                                    // numbering or leftover bracket text.
                                    if (title.Key.TrimAll().Contains(eTitle))
                                    {
                                        // The stored value is the fixed style name. What decides
                                        // the comparison is therefore which titles appear under
                                        // heading 1 in each document, not any property read from
                                        // the paragraph.
                                        values[eTitle] = "heading 1";
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有用“（一级标题）”标识的段落应为“标题1”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }
                    try
                    {
                        // Expected heading-2 texts. List order matters because the first contained
                        // entry wins: "自己动手吧" comes before "自己动手吧(2)", so a paragraph reading
                        // "自己动手吧(2)" contains the shorter entry and is recorded under "自己动手吧".
                        List<string> titles = new List<string> { "什么是会计电算化", "初识好朋友", "进入系统管理", "白手起家创建新账套", "添丁进口增加新操作员",
                                                                  "分配任务为新账套指定账套主管", "自己动手吧", "账务处理第一步", "填制凭证", "审核凭证",
                                                                  "记账", "期末损益结转", "月末对账与结账", "反记反结操作", "自己动手吧(2)",
                                                                  "科目账查询", "日记账查询", "多栏账的定义与查询", "账簿打印", "自己动手吧  账簿管理",
                                                                  "追加表单生成多张报表", "打印报表", "自己动手吧  利用报表模板生成报表" };
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject heading1Text = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                            foreach (var title in heading1Text)
                            {
                                foreach (string eTitle in titles)
                                {
                                    // Only ordinary spaces are removed here, with Replace(" ",
                                    // ""), whereas 3.1 and 3.3 call TrimAll. A full-width space in
                                    // the paragraph text stays in place for the Contains test.
                                    if (title.Key.Replace(" ", "").Contains(eTitle))
                                    {
                                        values[eTitle] = "heading 2";
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有用“（二级标题）”标识的段落应为“标题2”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }
                    try
                    {
                        // Expected heading-3 texts. "修改凭证" is listed twice, which only writes the
                        // same key twice. Entries are matched by containment in list order, as in
                        // 3.1.
                        List<string> titles = new List<string> { "会计电算化与手工记账有什么不同", "有了财务软件还需要手工账吗", "应用财务软件前的准备", "你知道哪些财务软件", "版本及功能模块简介",
                                                                  "运行环境", "安装与卸载", "基本操作流程", "带着你快速上道", "启动并初始化数据库",
                                                                  "以系统管理员身份注册", "退出登录", "退出系统管理", "进入工作平台", "设置总账业务参数",
                                                                  "设置会计科目", "设置凭证类别", "录入期初余额", "录入凭证", "修改凭证",
                                                                  "删除凭证", "查询凭证", "打印凭证", "审核凭证", "取消审核",
                                                                  "期末损益定义", "进行期末损益结转", "结转凭证的处理", "取消结账", "取消记账",
                                                                  "进行总账系统的基础设置", "总账系统日常业务处理", "总账期末业务处理", "修改凭证", "科目汇总表和余额表",
                                                                  "总账", "三栏明细账", "现金及银行存款日记账", "资金日报表", "查询多栏账",
                                                                  "打印科目账", "打印现金和银行存款日记账", "UFO报表的启动与退出", "调用模板生成报表" };
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject heading1Text = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 3");
                            foreach (var title in heading1Text)
                            {
                                foreach (string eTitle in titles)
                                {
                                    // Same TrimAll-and-Contains matching as 3.1, so extra text
                                    // around a title still matches.
                                    if (title.Key.TrimAll().Contains(eTitle))
                                    {
                                        values[eTitle] = "heading 3";
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有用“（三级标题）”标识的段落应为“标题3”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                                          {
                                              // Counts the body paragraphs that resolve to the
                                              // Normal style, and records Normal only when that
                                              // count falls inside a fixed window.
                                              string style = "";
                                              int sum = 0;
                                              // Visits only Paragraph elements that are direct
                                              // children of Body, so paragraphs inside tables are
                                              // not counted. Paragraphs with empty InnerText are
                                              // filtered out first.
                                              foreach (var item in doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p => p.InnerText.Length > 0))
                                              {
                                                  // A paragraph with a style id counts only when the
                                                  // id resolves to a style whose name is exactly
                                                  // "Normal". An id with no matching style, or a style
                                                  // with another name, adds nothing.
                                                  if (item.ParagraphProperties != null && item.ParagraphProperties.ParagraphStyleId != null)
                                                  {
                                                      style = item.ParagraphProperties.ParagraphStyleId.Val?.ToString();
                                                      DocumentFormat.OpenXml.Wordprocessing.Style sty = Common.GetStyleById(ref doc, style);
                                                      if(sty!=null && sty.StyleName != null)
                                                      {
                                                          if(sty.StyleName.Val?.ToString() == "Normal")
                                                          {
                                                              sum++;
                                                          }
                                                      }
                                                  }
                                                  else if (item.ParagraphProperties != null && item.ParagraphProperties.ParagraphStyleId == null)
                                                  {
                                                      // A paragraph with properties but no style id counts
                                                      // without any style lookup. So does one with no
                                                      // properties at all, in the branch below.
                                                      sum++;
                                                  }
                                                  else if(item.ParagraphProperties == null)
                                                  {
                                                      sum++;
                                                  }
                                              }
                                              // Both bounds are exclusive: a count from 401 to 469
                                              // adds Normal = true, while 400 or 470 leaves values
                                              // empty. The same window applies to both documents,
                                              // so each passes or fails on its own count.
                                              if (sum > 400 && sum < 470)
                                              {
                                                  // Adds Normal with Add, not the indexer.
                                                  values.Add("Normal", true);
                                              }
                                          }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，除“（一级、二级、三级标题）”外的所有段落应为“正文”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将“（一级、二级、三级标题）”外的所有段落设置为“正文”样式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>{ "sz_val", "rFonts_eastAsia","b"}, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题1”样式的字体应修改为“黑体”，字号为“小二”，字形为“不加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        // The template names the failing {key}, and this mode allows more than one
                        // message.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式{key}未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }
                    try
                    {
                        // Checks five paragraph properties of heading 1. Spacing is read as
                        // beforeLines and afterLines here, but as before and after in point 3.10.
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines","spacing_afterLines","spacing_line","spacing_lineRule","jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题1”样式的段前间距应修改为“1.5行”，段后间距为“1行”，行距为最小值“12磅”，且对齐方式为“居中对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        // Step scoring: five properties at 0.2 each make the 1.0 total set above.
                        // The step score and the length of the key list must change together.
                        scorePoint.setSingleStepScore(0.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("spacing_line", "当前“标题1”样式【行距设置值】设置错误");
                        wrongInfoTemp.Add("spacing_lineRule", "当前“标题1”样式【行距】设置错误");
                        wrongInfoTemp.Add("spacing_beforeLines", "当前“标题1”样式【段前间距】设置错误");
                        wrongInfoTemp.Add("spacing_afterLines", "当前“标题1”样式【段后间距】设置错误");
                        wrongInfoTemp.Add("jc_val", "当前“标题1”样式【对齐方式】设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }
                    try
                    {
                        // Uses the same three run properties as 3.5, now for heading 2, but with a
                        // mode that shows only the first false property.
                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val", "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题2”样式的字体应修改为“黑体”，字号为“小三”，字形为“不加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”样式{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常" + ex.Message);
                    }
                    try
                    {
                        // Checks four spacing properties without alignment, so the step score
                        // below is 0.25.
                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines", "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题2”样式的段前间距应修改为“1行”，段后间距为“0.5行”，行距为最小值“12磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        // 4 × 0.25 = 1.0, matching the total set just above.
                        scorePoint.setSingleStepScore(0.25);
                        scorePoint.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("spacing_line", "当前“标题2”样式【行距设置值】设置错误");
                        wrongInfoTemp.Add("spacing_lineRule", "当前“标题2”样式【行距】设置错误");
                        wrongInfoTemp.Add("spacing_beforeLines", "当前“标题2”样式【段前间距】设置错误");
                        wrongInfoTemp.Add("spacing_afterLines", "当前“标题2”样式【段后间距】设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "sz_val", "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题3”样式的字体应修改为“宋体”，字号为“小四”，字形为“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”样式{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常" + ex.Message);
                    }
                    try
                    {
                        // Unlike 3.6 and 3.8, spacing here is read through spacing_before and
                        // spacing_after, and the template object below uses the same two keys.
                        ScorePoint scorePoint = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_before", "spacing_after", "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题3”样式的段前间距应修改为“12磅”，段后间距为“6磅”，行距为最小值“12磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        // 4 × 0.25 = 1.0, matching the total.
                        scorePoint.setSingleStepScore(0.25);
                        scorePoint.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("spacing_line", "当前“标题3”样式【行距设置值】设置错误");
                        wrongInfoTemp.Add("spacing_lineRule", "当前“标题3”样式【行距】设置错误");
                        wrongInfoTemp.Add("spacing_before", "当前“标题3”样式【段前间距】设置错误");
                        wrongInfoTemp.Add("spacing_after", "当前“标题3”样式【段后间距】设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常" + ex.Message);
                    }
                    try
                    {
                        // Checks the Normal style's first-line indent, line spacing, space after
                        // and alignment.
                        ScorePoint scorePoint = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars", "spacing_line", "spacing_after", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“正文”样式的段落格式应修改为“首行缩进2字符”，行距为“1.25倍”，段后间距为“6磅”，且对齐方式为“两端对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Templates per key with a "default" entry. jc_val has no entry of its
                        // own, unlike the other three requested keys.
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("ind_firstLineChars", "“当前正文”样式“{key}”设置错误, 当前为{userValue}字符");
                        wrongInfoTemp.Add("spacing_line", "当前“正文”样式“{key}”设置错误, 当前为{userValue}倍行距");
                        wrongInfoTemp.Add("spacing_after", "当前“正文”样式“{key}”设置错误, 当前为{userValue}磅");
                        wrongInfoTemp.Add("default", "当前“正文”样式“{key}”设置错误, 当前为{userValue}");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The ref parameter is reassigned to the object returned by
                            // GetStyleProperties, so whatever values held on entry is replaced,
                            // not added to.
                            values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> { "start_val", "numFmt_val", "lvlText_val" },false);
                            // lvlText_val is passed through TrimAll before the comparison. The
                            // null check keeps ToString from being called when the style has no
                            // such value.
                            if (values["lvlText_val"] != null)
                            {
                                values["lvlText_val"] = values["lvlText_val"].ToString().TrimAll();
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题1”样式的多级列表应修改为如“第1章，第2章...”的格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "start_val", "numFmt_val","lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题2”样式的多级列表应修改为如“1-1，1-2，2-1，...”的格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2“样式“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Heading 3's numbering keys go straight into values. If no style
                            // named "heading 3" exists, values gets none of them.
                            DocumentFormat.OpenXml.Wordprocessing.Style style = Common.GetStyleByName(ref doc, "heading 3");
                            if (style != null)
                            {
                                Common.GetStyleProperties(ref doc,style, new List<string> { "start_val", "numFmt_val", "lvlText_val", "numbering_ind_left" }, ref values, false);
                            }
                            // Heading 2's indent goes into a separate object, so it can be
                            // compared with heading 3's without becoming a scored key.
                            JObject values2 = new JObject();
                            DocumentFormat.OpenXml.Wordprocessing.Style style2 = Common.GetStyleByName(ref doc, "heading 2");
                            if (style2 != null)
                            {
                                Common.GetStyleProperties(ref doc, style2, new List<string> { "numbering_ind_left" }, ref values2, false);
                            }
                            // When both indents exist and their text is equal, heading 3's indent
                            // is replaced with true; otherwise its raw value stays. Example: "420"
                            // against "420" gives true, while "840" against "420" leaves "840".
                            if (values2["numbering_ind_left"] != null && values["numbering_ind_left"] != null &&
                            values["numbering_ind_left"].ToString() == values2["numbering_ind_left"].ToString())
                            {
                                values["numbering_ind_left"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“标题3”样式的多级列表应修改为如“1-1-1，1-1-2...”的格式，且与二级标题的缩进位置相同");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”样式“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常" + ex.Message);
                    }
                    try
                    {
                        // Keys are paragraph texts matched under MatchMode.Text, and each value is
                        // the number passed along with it; all three here use 1.
                        JObject parasCheck = new JObject();
                        parasCheck.Add("一级标题", 1);
                        parasCheck.Add("二级标题", 1);
                        parasCheck.Add("三级标题", 1);
                        // Only the two documents, the key map and the match mode go to this check;
                        // no marking threshold is set here.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckParagraphsRunText(ref user_doc,ref answer_doc, parasCheck, Common.MatchMode.Text));
                        scorePoint.setDescription("WPS文字.docx中，各级标题文字后面括号中的提示文字及括号应全部删除");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除标题“{userValue}”后面括号中的提示文字及括号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    try
                    {
                        // Keys are caption texts, passed with 2 and 1 respectively. The numbers go
                        // to the check unchanged.
                        JObject parasCheck = new JObject();
                        parasCheck.Add("手工记账与会计电算化的区别", 2);
                        parasCheck.Add("好朋友财务软件版本及功能简表", 1);
                        // Only text_with_field_codes is compared for each listed paragraph.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, parasCheck, new List<string>{"text_with_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有表格上方的说明文字左侧应存在如“表1-1，表2-1...”的题注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前题注“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }
                    try
                    {
                        // Thirteen figure-caption texts. The first is paired with -1 and the rest
                        // with 1, 2 or 3, each forwarded unchanged.
                        JObject parasCheck = new JObject();
                        parasCheck.Add("好朋友总账系统操作流程图", -1); 
                        parasCheck.Add("通过“开始”菜单启动好朋友U8的“系统管理”模块", 1); 
                        parasCheck.Add("“登录”对话框", 3); 
                        parasCheck.Add("“系统管理”窗口上部显示系统管理员已注册的信息", 1); 
                        parasCheck.Add("“创建账套”——账套信息对话框", 2); 
                        parasCheck.Add("“数据精度”对话框", 2); 
                        parasCheck.Add("通过“开始”菜单进入到“登录”对话框", 1);
                        parasCheck.Add("会计科目窗口中的“编辑”菜单", 1); 
                        parasCheck.Add("“凭证类别预置”对话框", 2); 
                        parasCheck.Add("期初试算平衡表显示结果不平衡，表明期初余额录入有误", 1); 
                        parasCheck.Add("录入完成的0001号凭证", 1); 
                        parasCheck.Add("成功定义分录后的结果（部分窗口）", 1); 
                        parasCheck.Add("通过“制单”菜单调用常用凭证", 1);
                        // Same call as 5.1, with the same single property and match mode.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, parasCheck, new List<string> { "text_with_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有图片下方的说明文字左侧应存在如“图1-1，图2-1...”的题注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图注“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }
                    try
                    {
                        // Checks the caption style's East Asian font, size and alignment. The
                        // template shows {key} and {userValue}.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string> { "rFonts_eastAsia", "sz_val", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“题注”样式的字体应修改为“仿宋”，字号为“小五”，且段落格式为“居中对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“题注”{key}为{userValue}");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常" + ex.Message);
                    }
                    try
                    {
                        // Paragraphs whose field results are compared, each passed with 1.
                        JObject parasCheck = new JObject();
                        parasCheck.Add("手工记账与会计电算化的区别", 1);
                        parasCheck.Add("为目前好朋友财务软件的各个系列的适用范围以及所包含的功能模块的大致情况", 1);
                        // This check takes the key map and mode but no property list.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, parasCheck, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有红色文字的适当位置（“如”后面）应插入交叉引用，且引用类型为“表”，引用内容为“只有标签和编号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”题注引用错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }
                    try
                    {
                        // The fourth key keeps its leading space and is passed exactly as written.
                        JObject parasCheck = new JObject();
                        parasCheck.Add("好朋友总账系统的操作流程", 1); 
                        parasCheck.Add("打开“开始”→“所有程序”→“好朋友ERP-U872”", 1); 
                        parasCheck.Add("数据库升级结束后，将会直接进入", 1); 
                        parasCheck.Add(" 打开“系统”菜单，选择“注册”命令", 1);
                        // Same check as 6.1, applied to the figure-reference paragraphs.
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, parasCheck, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，所有红色文字的适当位置（“如”后面）应插入交叉引用，且引用类型为“图”，引用内容为“只有标签和编号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”图注引用错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }
                    try
                    {
                        // Only tblHeader is read; the numbers 2 and 1 are passed unchanged.
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 2, 1, new List<string>{ "tblHeader"}, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，应为第2张表格（表1-2）设置“重复标题行”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未设置“重复标题行”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常" + ex.Message);
                    }
                    try
                    {
                        // Reads keepNext of the one paragraph found by this text, with 1 passed
                        // alongside it.
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "好朋友财务软件版本及功能简表", 1, new List<string> { "keepNext" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，第2张表格（表1-2）题注段落格式应修改为“与下段同页”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前题注段落格式未设置“与下段同页”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常" + ex.Message);
                    }
                    try
                    {
                        // Passes the field name "TOC" with 1 and compares the results under
                        // Mode.EQUAL.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCatalogFieldCodes(ref user_doc,ref answer_doc, "TOC",1,CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，开头应存在包含标题第1-3级的目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }
                    try
                    {
                        // Chapter headings paired with -1. "建楼打地基" is shorter than the full
                        // heading listed in 3.1 and is matched under MatchMode.Text.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"了解会计电算化与财务软件",-1},
                            {"建楼打地基",-1},
                            {"在总账中进行基础账务处理",-1},
                            {"账簿查询与打印",-1},
                            {"财务报表编制与日常管理",-1}
                        };
                        // The delegate writes a single key, section. For each heading, a sectPr
                        // must be found searching upward from it, and its section type must be
                        // "oddPage". The first heading that fails sets false and breaks, so values
                        // ends true only when all five pass. Example: if the third heading's
                        // section type is "nextPage", section becomes false and the fourth and
                        // fifth headings are never read.
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (KeyValuePair<string, int> item in paras)
                            {
                                // The search runs upward from the heading and only reports whether
                                // sectPr was found.
                                JObject tocResult = GetPrs.GetOpenXmlElementExists(ref doc, item.Key,item.Value, Common.Direction.Up, new List<string> { "sectPr" }, Common.MatchMode.Text);
                                JObject sectionPr = GetPrs.GetSectionProperties(ref doc, item.Key, item.Value, new List<string> { "type_val" }, Common.MatchMode.Text);
                                // "True" is compared as text because the token is converted with
                                // ToString, and a JSON boolean true renders as "True".
                                if (tocResult["sectPr"] != null && tocResult["sectPr"].ToString() == "True" && sectionPr["type_val"] != null && sectionPr["type_val"].ToString() == "oddPage")
                                {
                                    values["section"] = true;
                                }
                                else
                                {
                                    // The break stops the scan, so a later passing heading cannot
                                    // turn section back to true.
                                    values["section"] = false;
                                    break;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，“目录”“第1章、第2章、...第5章”应是不同的节，且分隔符为“奇数页”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前分节设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常" + ex.Message);
                    }
                    try
                    {
                        // The TOC entry uses 1 and the chapter entries use -1. Each key becomes a
                        // property of values holding that paragraph's first-page footer field
                        // codes.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"TOC",1},
                            {"什么是会计电算化",-1},
                            {"建楼打地基",-1},
                            {"在总账中进行基础账务处理",-1},
                            {"账簿查询与打印",-1},
                            {"财务报表编制与日常管理",-1}
                        };
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                         {
                             foreach (KeyValuePair<string, int> item in paras)
                             {
                                 // values.Add throws on a repeated key, which the Dictionary's
                                 // unique keys rule out here.
                                 values.Add(item.Key, GetPrs.GetFooterProperties(ref doc, item.Key, item.Value,"first", new List<string>{ "all_field_codes" }));
                             }
                         }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，目录页首页与每章首页应不显示页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将目录首页与每章首页全部设置为不显示页码");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                         {
                             // Reads only the horizontal position of a shape in the TOC default
                             // footer. "outside" is stored as true under the key jc_val; any other
                             // value leaves values empty.
                             JObject pageNum = GetPrs.GetFooterProperties(ref doc,"TOC",1,"default",new List<string> { "shape_mso-position-horizontal" });
                             if (pageNum["shape_mso-position-horizontal"] != null && pageNum["shape_mso-position-horizontal"].ToString() == "outside")
                             {
                                 values["jc_val"] = true;
                             }
                         }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，目录页码应修改为如“Ⅰ,Ⅱ...”样式的页码，且奇数页页码在页脚右侧显示，偶数页页码在页脚左侧显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录页码设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }
                    try
                    {
                        // Same five chapter keys as point 7.2, each paired with -1.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"了解会计电算化与财务软件",-1},
                            {"建楼打地基",-1},
                            {"在总账中进行基础账务处理",-1},
                            {"账簿查询与打印",-1},
                            {"财务报表编制与日常管理",-1}
                        };
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject valeus)
                         {
                             foreach (var item in paras)
                             {
                                 // Each chapter key holds that section's page-number start and
                                 // format as an object of their own.
                                 valeus.Add(item.Key, GetPrs.GetSectionProperties(ref doc, item.Key, item.Value, new List<string> { "pgNumType_start", "pgNumType_fmt" }, Common.MatchMode.Text));
                             }
                         }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，各章节页码应修改为如“1,2,3...”样式的页码，且各章节之间的页码格式应连续编码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前章节“{key}”页码格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }
                    try
                    {
                        // Paragraph texts whose default footers are inspected, each paired with
                        // -1.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"带着你快速上道",-1},
                            {"所属角色",-1},
                            {"修改凭证",-1},
                            {"打印现金和银行存款日记账",-1},
                            {"利用报表模板生成报表",-1}
                        };
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                         {
                             foreach (var item in paras)
                             {
                                 // A fresh object is created for each heading. It stays empty when
                                 // neither test passes but is still added, so every heading always
                                 // appears as a key.
                                 JObject tempResult = new JObject();
                                 JObject pageNum = GetPrs.GetFooterProperties(ref doc, item.Key, item.Value, "default", new List<string> { "all_field_codes", "shape_mso-position-horizontal" });
                                 // Only the exact substring "{PAGE}" in the returned field codes
                                 // sets the flag.
                                 if (pageNum["all_field_codes"] != null && pageNum["all_field_codes"].ToString().Contains("{PAGE}"))
                                 {
                                     tempResult["default_all_field_codes"] = true;
                                 }
                                 if (pageNum["shape_mso-position-horizontal"] != null)
                                 {
                                     // "right" and "outside" are both stored as "outside". A
                                     // footer number placed on the right therefore compares the
                                     // same as one using outside positioning.
                                     if (pageNum["shape_mso-position-horizontal"].ToString() == "right" || pageNum["shape_mso-position-horizontal"].ToString() == "outside")
                                     {
                                         tempResult["default_shape_mso-position-horizontal"] = "outside";
                                     }
                                 }

                                 // Add is safe against duplicates here because the Dictionary keys
                                 // are unique.
                                 values.Add(item.Key, tempResult);
                             }
                         }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，应修改各章节的奇数页页码在页脚右侧显示，偶数页页码在页脚左侧显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前章节的页码设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常" + ex.Message);
                    }
                    try
                    {
                        // Reads the picture description in the default header or footer found from
                        // this paragraph, passing 1 alongside it.
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc,ref answer_doc, "了解会计电算化与财务软件",1,"default",new List<string>{ "graphicData_pic_nvPicPr_cNvPr_descr" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，应存在“图片水印”且为“Tulips.jpg”图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“图片水印”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }
                    try
                    {
                        // Another statement string, as in 2.1. It reads the picture's brightness
                        // and contrast and snaps near values. Example: a brightness of 69999 is at
                        // least 69998 and becomes 70000, and a contrast of -70001 is at least
                        // -70002 and becomes -70000. A brightness below 69998 or a contrast below
                        // -70002 stays as read. The int.Parse calls in the text need integer
                        // strings.
                        string setter = "values = GetPrs.GetHeaderOrFooterProperties(ref doc, \"了解会计电算化与财务软件\", 1, \"default\", " +
                            "new List<string> { \"graphicData_pic_blipFill_blip_lum_bright\", \"graphicData_pic_blipFill_blip_lum_contrast\" }); " +
                            "if (values[\"graphicData_pic_blipFill_blip_lum_bright\"] != null && int.Parse(values[\"graphicData_pic_blipFill_blip_lum_bright\"].ToString()) >= 69998) values[\"graphicData_pic_blipFill_blip_lum_bright\"] = 70000; " +
                            "if (values[\"graphicData_pic_blipFill_blip_lum_contrast\"] != null && int.Parse(values[\"graphicData_pic_blipFill_blip_lum_contrast\"].ToString()) >= -70002) values[\"graphicData_pic_blipFill_blip_lum_contrast\"] = -70000; ";
                        // Same call shape as 2.1: documents without ref, an empty string, the
                        // statement text and null.
                        ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", setter, null, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WPS文字.docx中，图片水印应设置“冲蚀”效果，且位于页面中间位置");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Only a "default" template entry is given, so every failing key gets the
                        // same wording.
                        JObject wrongInfoTemp = new JObject();
                        wrongInfoTemp.Add("default", "水印图片未增加“冲蚀”效果");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemp);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }
                    // The answer document is closed inside the inner block, before the user
                    // document, and only when it was opened.
                    Common.Close(ref answer_doc);
                }
                // Runs whenever the user document opened, even if the answer document did not.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo are left out when empty, while Count, Score and
            // Style are always present. A caller must treat the first three as optional.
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
            // Count is data.Count: 37 when all points complete, lower when a block threw before
            // data.Add.
            result.Add("Count", data.Count);
            // Score is the raw sum. With full marks everywhere it reaches the 30.0 set by the
            // totals, though double addition of values such as 0.7 can leave a tiny rounding
            // difference.
            result.Add("Score", totalScore);
            // Style is a fixed string, added after every other property.
            result.Add("Style", "Table");
            return result;
        }
    }
}
