/*
 * Grades a submitted Word document on index and bookmark tasks by opening the user's and answer's
 * documents and running four 25-point score points against them. Each score point passes both
 * documents to CheckCustomProperties together with a lambda that reads properties into a JObject,
 * using Mode.EQUAL. Each point then records its result, user score and wrong-info tips in shared
 * fields. Check must open the user document first: the answer document is opened only if that
 * succeeds. Both are closed before the JSON summary is built from the accumulated fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
// 包含 锁定文档 WordprocessingDocument、 DocumentFormat.OpenXml.Packaging命名空间
//* 检查评分点
// （1）结尾应该插入object “索引”，且应该设置索引自动标记为“素材库”文件夹下的”索引条目.docx”

// （2）文本“脱氧核糖核酸”应该设置标记索引项，交叉引用应该设置为“请参阅DNA”

// （3）应该插入一个书签

// （4）标题”噬菌体“应该设置标记索引项，页面范围应该选择书签

namespace Word.Questions
{
    class question_149442
    {
        // 总得分
        double totalScore = 0;
        /// <summary>
        /// Summary object that Check fills at its end with data, errors, tips, Count, Score and
        /// Style, and then returns.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One result entry per score point that completes without throwing, so its length becomes
        /// the Count in the summary.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for either document; they are reported under
        /// OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Tips from every score point plus exception messages that carry the score point id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// File names handed to Common.OpenDoc next to each caller-supplied path.
        /// </summary>
        const string user_file = "Word.docx";
        const string source_file = "Word.docx";
        const string answer_file = "Word.docx";
        
        /// <summary>
        /// Set by reference inside Common.OpenDoc and tested for null to decide whether grading can
        /// go on; Check closes them and resets them to null.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a fixed string, whatever the state of the instance.
        /// </summary>
        public string Availability()
        {
            #region
            return "available";
            #endregion
        }
        
        /// <summary>
        /// The source path parameter and source_doc are not read here. The results accumulate in
        /// instance fields, so each call adds to the totals of earlier calls on the same instance.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
                     
            // Without a user document nothing is graded, and the summary holds only the open
            // errors, Count 0 and Score 0.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All four score points need both documents, so they run only inside this block.
                if (answer_doc != null)
                {
                    try
                    {
                        // Point 1.1 lists the index entries that follow an INDEX field, leaving
                        // out the two entries that 1.2 and 1.4 check separately. Each entry
                        // becomes a key with the value true, so user and answer must yield the
                        // same set of entry texts.
                        ScorePoint score = new ScorePoint("1.1", CheckPrs.CheckCustomProperties
                                (ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc,
                                                    ref JObject values) =>
                                {
                                    // （1）结尾应该插入object “索引”，且应该设置索引自动标记为“素材库”文件夹下的”索引条目.docx”
                                    Paragraph paragraph = Common.GetParagraph(ref doc, "索引");
                                    // The scan starts at the paragraph Common.GetParagraph finds
                                    // for "索引" and moves through its following siblings, keeping
                                    // only paragraphs that have text; NextSibling stays within the
                                    // same parent, so the walk ends at the last paragraph of that
                                    // container.
                                    List<Paragraph> paragraphs = new List<Paragraph>();
                                    while (paragraph != null)
                                    {
                                        if (paragraph.InnerText.Length > 0)
                                        {
                                            paragraphs.Add(paragraph);
                                        }
                                        paragraph = paragraph.NextSibling<Paragraph>();
                                    }
                                    // Paragraphs are skipped until one whose field codes contain
                                    // INDEX. Every later paragraph is treated as an index entry
                                    // line.
                                    bool index_node = false;
                                    foreach( Paragraph paragraph1 in paragraphs )
                                    {
                                        if( ! index_node )
                                        {
                                            // The codes from every FieldCode in the paragraph are
                                            // concatenated because a field instruction can be
                                            // spread over several runs, so "IN" and "DEX \c 2" in
                                            // separate runs still match.
                                            string field_code_total = "";
                                            foreach (FieldCode field_code in paragraph1.Descendants<FieldCode>())
                                            {
                                                field_code_total += field_code.Text;
                                            }
                                            if(field_code_total.Contains("INDEX"))
                                            {
                                                index_node = true;
                                            }
                                        }
                                        else
                                        {
                                            // Entry lines that mention either checked term are
                                            // left out here; for example, a line "噬菌体, 3" adds no
                                            // key, while a line "DNA, 2" adds the key "DNA, 2".
                                            if (! paragraph1.InnerText.Contains("脱氧核糖核酸")
                                            &&  ! paragraph1.InnerText.Contains("噬菌体"))
                                            {
                                                // Using the text as the key means two lines with
                                                // identical text give a single key.
                                                values[paragraph1.InnerText] = true;
                                            }
                                            // 遇到域结束符则终止
                                            if(paragraph1.Descendants<FieldChar>().FirstOrDefault()?.FieldCharType?.ToString() == "end")
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL)
                            );
                        
                        // Metadata for the report; the marking mode name says every property must
                        // be true, and otherwise the first false one is shown.
                        score.setDescription("Word.docx中，应在文档结尾插入索引，且设置索引自动标记为考生文件夹下的“索引条目.docx”");
                        score.setSolution("");
                        score.setTotalScore(25);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前文档末尾未插入索引，或者未通过“索引条目.docx”中的文本来标记文档中的相同文本为索引项");
                        data.Add(score.getResult());
                        // The user's earned points are added to the running total that becomes
                        // Score.
                        totalScore += score.getUserScore();
                        foreach (string tip_text in score.getWrongInfo())
                        {
                            wrongInfo.Add(tip_text);
                        }
                        
                    }
                    catch(Exception e)
                    {
                        // Each point has its own try block, so a failure here is recorded as a tip
                        // and the later points still run.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }

                    try
                    {
                        // Point 1.2 reads the field codes of the paragraph that GetPrs finds for
                        // "基因的化学本質" with argument 1, replacing the values object with that result.
                        ScorePoint score = new ScorePoint("1.2", CheckPrs.CheckCustomProperties
                                (ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc,
                                                    ref JObject values) =>
                                {
                                    // （2）文本“脱氧核糖核酸”应该设置标记索引项，交叉引用应该设置为“请参阅 DNA”
                                    values = GetPrs.GetParagraphStyleProperties(ref doc, "基因的化学本质", 1, 
                                        new List<string>(new string[] {"all_field_codes"}));
                                    // When the expected XE code occurs anywhere among the
                                    // collected codes, the value is cut down to exactly that code,
                                    // so other fields in the paragraph do not break the equality;
                                    // for example, "{PAGE}{XE脱氧核糖核酸\t请参阅DNA}" becomes
                                    // "{XE脱氧核糖核酸\t请参阅DNA}". The match needs the literal
                                    // backslash-t and no space before DNA.
                                    if(values["all_field_codes"] != null 
                                        && values["all_field_codes"].ToString().Contains("{XE脱氧核糖核酸\\t请参阅DNA}") )
                                    {
                                        values["all_field_codes"] = "{XE脱氧核糖核酸\\t请参阅DNA}";
                                    }
                                }, CheckPrs.Mode.EQUAL)
                            );
                        
                        score.setDescription("Word.docx中，脱氧核糖核酸应设置标记索引项，在交叉引用中设置为请参阅 DNA");
                        score.setSolution("");
                        score.setTotalScore(25);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前文本“脱氧核糖核酸”未标记为索引项，或者索引选项未勾选为交叉引用");
                        // The user's extracted values are read after scoring to choose which tip
                        // template applies.
                        JObject userData = score.getUserData();
                        // When the user paragraph produced any field-code value at all, the tip is
                        // narrowed to the cross-reference text instead of the general message.
                        if(userData["all_field_codes"] != null && userData["all_field_codes"].ToString() != null )
                        {
                            // 值为false，则给出微调
                            score.setWrongInfoTemplet("当前交叉引用内容未设置为“请参阅 DNA”");
                        }
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string tip_text in score.getWrongInfo())
                        {
                            wrongInfo.Add(tip_text);
                        }
                        
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    try
                    {
                        // Point 1.3 looks for the first bookmark named "噬菌体" and records the text
                        // of the paragraph where it starts and of the paragraph where it ends, so
                        // the user's bookmark must cover the same range as the answer's.
                        ScorePoint score = new ScorePoint("1.3", CheckPrs.CheckCustomProperties
                                (ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc,
                                                    ref JObject values) =>
                                {
                                    // （3）应该插入一个书签
                                    IEnumerable<BookmarkStart> bookmarkStarts = doc.MainDocumentPart.Document.Body.Descendants<BookmarkStart>();
                                    BookmarkStart bookmarkStart = null;
                                    foreach (BookmarkStart i in bookmarkStarts)
                                    {
                                        if(i.Name.ToString() == "噬菌体")
                                        {
                                            bookmarkStart = i;
                                            break;
                                        }
                                    }
                                    // ID stays empty when no bookmark is found, and a null Id also
                                    // yields null, so either way the end search below is skipped.
                                    string ID = "";
                                    if(bookmarkStart != null)
                                    {
                                        // A start inside a paragraph takes that paragraph's text
                                        // without field text; a start placed directly in the body
                                        // between paragraphs falls back to the preceding
                                        // paragraph. If neither applies, no bookmarkStart key is
                                        // added.
                                        if(bookmarkStart.Ancestors<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Any())
                                        {
                                            JObject jsonObj = Common.GetParagraphStyleProperties(bookmarkStart.Ancestors<Paragraph>().First(), 
                                            new List<string>(new string[] {"text_no_field"}) );
                                            // At most one of the two branches adds the key, so
                                            // JObject.Add never sees a duplicate.
                                            values.Add("bookmarkStart", jsonObj["text_no_field"] != null ? jsonObj["text_no_field"] : "" );
                                        }
                                        else if(bookmarkStart.PreviousSibling<Paragraph>() != null)
                                        {
                                            JObject jsonObj = Common.GetParagraphStyleProperties(bookmarkStart.PreviousSibling<Paragraph>(), 
                                            new List<string>(new string[] {"text_no_field"}) );
                                            values.Add("bookmarkStart", jsonObj["text_no_field"] != null ? jsonObj["text_no_field"] : "" );
                                        }
                                        ID = bookmarkStart.Id?.ToString();
                                    }

                                    IEnumerable<BookmarkEnd> bookmarkEnds = doc.MainDocumentPart.Document.Body.Descendants<BookmarkEnd>();
                                    BookmarkEnd bookmarkEnd = null;
                                    // Start and end elements of one bookmark share an Id, which is
                                    // how the matching end is found.
                                    if(ID != null && ID.Length > 0 )
                                    {
                                        foreach (BookmarkEnd i in bookmarkEnds)
                                        {
                                            if(i.Id != null && i.Id.ToString() == ID)
                                            {
                                                bookmarkEnd = i;
                                                break;
                                            }
                                        }
                                    }
                                    // The end side records InnerText, which, unlike the start
                                    // side, includes any field text in the paragraph.
                                    if(bookmarkEnd != null)
                                    {
                                        if(bookmarkEnd.Ancestors<Paragraph>().Any())
                                        {
                                            Paragraph paragraph = bookmarkEnd.Ancestors<Paragraph>().First();
                                            values.Add("bookmarkEnd", paragraph.InnerText);
                                        }
                                        else if(bookmarkEnd.PreviousSibling<Paragraph>()  != null)
                                        {
                                            Paragraph paragraph = bookmarkEnd.PreviousSibling<Paragraph>();
                                            values.Add("bookmarkEnd", paragraph.InnerText);
                                        }
                                    }
                                    
                                    
                                }, CheckPrs.Mode.EQUAL)
                            );
                        
                        score.setDescription("Word.docx中，应插入一个书签");
                        score.setSolution("");
                        score.setTotalScore(25);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未插入一个书签名为“噬菌体”的书签");
                        // Any extracted value means the bookmark exists, so the tip switches from
                        // "no bookmark" to a message about its range.
                        if(score.getUserData().HasValues)
                        {
                            // “值为false，则给出微调”
                            score.setWrongInfoTemplet("当前书签范围未设置为从标题“噬菌体”开始，到段落“在海洋哺乳动物中流行。”结束");
                        }
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string tip_text in score.getWrongInfo())
                        {
                            wrongInfo.Add(tip_text);
                        }
                        
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    try
                    {
                        // Point 1.4 repeats the 1.1 scan but keeps only the entry lines that
                        // mention "噬菌体", so the user's entry text, page range included, must equal
                        // the answer's.
                        ScorePoint score = new ScorePoint("1.4", CheckPrs.CheckCustomProperties
                                (ref user_doc,
                                ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc,
                                                    ref JObject values) =>
                                {
                                    // （4）标题”噬菌体“应该设置标记索引项，页面范围应该选择书签
                                    Paragraph paragraph = Common.GetParagraph(ref doc, "索引");
                                    List<Paragraph> paragraphs = new List<Paragraph>();
                                    while (paragraph != null)
                                    {
                                        if (paragraph.InnerText.Length > 0)
                                        {
                                            paragraphs.Add(paragraph);
                                        }
                                        paragraph = paragraph.NextSibling<Paragraph>();
                                    }
                                    bool index_node = false;
                                    foreach( Paragraph paragraph1 in paragraphs )
                                    {
                                        if( ! index_node )
                                        {
                                            string field_code_total = "";
                                            foreach (FieldCode field_code in paragraph1.Descendants<FieldCode>())
                                            {
                                                field_code_total += field_code.Text;
                                            }
                                            if(field_code_total.Contains("INDEX"))
                                            {
                                                index_node = true;
                                            }
                                        }
                                        else
                                        {
                                            // Only lines that mention the term become keys; if the
                                            // user has no such line, the user values stay empty
                                            // while the answer's do not.
                                            if(paragraph1.InnerText.Contains("噬菌体"))
                                            {
                                                values[paragraph1.InnerText] = true;
                                            }

                                            // 遇到域结束符则终止
                                            if(paragraph1.Descendants<FieldChar>().FirstOrDefault()?.FieldCharType?.ToString() == "end")
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL)
                            );
                        
                        // Same reporting steps as the other points, with a total of 25.
                        score.setDescription("Word.docx中，噬菌体应设置标记索引项，在页面范围应选择已设置的书签");
                        score.setSolution("");
                        score.setTotalScore(25);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前标题“噬菌体”未标记为索引项，或者该索引项的页面范围未设置正确");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string tip_text in score.getWrongInfo())
                        {
                            wrongInfo.Add(tip_text);
                        }
                        
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                   // The answer document is closed only after all four points have used it, and
                   // the field is reset to null.
                   answer_doc.Close();
                   answer_doc = null;
                } 
                // The user document is closed even when the answer document could not be opened.
                user_doc.Close();
                user_doc = null;
            }

            // -----------------------------------------------------------------------------------
            if (data.HasValues)
            {
                // The data key is present only when at least one score point completed.
                result.Add("data", data);
            }
            // Open errors are reported only when there are any.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of completed score points; for example, if 1.2 throws, Count is
            // 3 and Score sums the three remaining user scores.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // A fixed style marker goes with every summary, including one that holds only open
            // errors.
            result.Add("Style", "Table");
            return result;
            #endregion
        }
    }
}
