/*
 * Grades a student's edits to three Word documents by reading run, paragraph and table formatting
 * through the Open XML SDK and turning each requirement into a scored entry. Check opens each user
 * document together with a reference document: the answer file for the first two, the source file
 * for the third. It then runs a sequence of score points whose lambdas collect findings into a
 * JObject, and closes the pair before moving on. Each score point that completes adds its result
 * to the shared data array, its points to totalScore and its messages to wrongInfo. After the
 * three groups, these arrays, openDocErrors and the total are packed into the returned result
 * object.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    /// <summary>
    /// Grading state lives in instance fields that are created with the object and only appended
    /// to, so one instance serves one Check call. A second call on the same instance would find
    /// data, Score and the other names already present in result, and JObject.Add throws when a
    /// property name is added twice.
    /// </summary>
    class question_154576
    {
        /// <summary>
        /// Running sum of earned points. The TotalScore values set below add up to 100: 21 for the
        /// first document (7+8+6), 32 for the second (7+6+7+6+6) and 47 for the third
        /// (7+6+7+6+8+7+6).
        /// </summary>
        double totalScore;
        /// <summary>
        /// Document file names handed to Common.Open next to a path argument. The user, source and
        /// answer names for one document hold the same text, and Check pairs each with
        /// user_file_path, source_file_path or answer_file_path. Because user_file and source_file
        /// are equal, every TotalScore conditional below takes its first branch.
        /// </summary>
        const string user_file = "WPS文字1.docx";
        const string source_file = "WPS文字1.docx";
        const string answer_file = "WPS文字1.docx";
        const string user_file_2 = "WPS文字2.docx";
        const string answer_file_2 = "WPS文字2.docx";
        const string user_file_3 = "WPS文字3.docx";
        const string source_file_3 = "WPS文字3.docx";
        const string answer_file_3 = "WPS文字3.docx";
        /// <summary>
        /// Document handles passed by ref into Common.Open, CheckPrs.CheckCustomProperties and
        /// Common.Close. Each pair used in Check is opened and closed within its own group.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;
        WordprocessingDocument user_doc_2;
        WordprocessingDocument source_doc_2;
        WordprocessingDocument answer_doc_2;
        WordprocessingDocument user_doc_3;
        WordprocessingDocument source_doc_3;
        WordprocessingDocument answer_doc_3;

        /// <summary>
        /// Returns a fixed status string without touching any document.
        /// </summary>
        public string Availability()
        { 
            return "available";
        }
        /// <summary>
        /// Runs three independent groups, one per document. A group runs only if its user document
        /// opens, and its score points run only if the reference document opens too, so a missing
        /// file skips that group's points without affecting the others. Each point sits in its own
        /// try block, so an exception becomes a wrongInfo message and the remaining points still
        /// run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first and closed last, after all of this group's points
            // have run and the answer document has been closed.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    try
                    {
                        // Point 1.1. The lambda walks the body's top-level paragraphs and stores,
                        // under each paragraph's full text, the colour of the first text run whose
                        // colour is missing or differs from 0070C0. A paragraph whose text runs
                        // all carry that value adds no key.
                        ScorePoint scorePoint1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // k counts the paragraphs handled; the test at the bottom of the
                                // loop ends the scan once two have been counted, so at most two
                                // keys are produced.
                                int k = 0;
                                for (int j = 0; j < doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Count(); j++)
                                {

                                    if (doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j).InnerText.Trim() != null)
                                    {
                                        var paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j);

                                        // Only runs that hold a Text element are looked at, so
                                        // runs carrying just breaks, tabs or field codes do not
                                        // influence the colour test.
                                        foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                        {
                                            // The colour value is read through null-conditional
                                            // access, so a run with no colour element yields null
                                            // here instead of throwing.
                                            string paragraph_color = run.RunProperties?.Color?.Val.ToString();
                                            if (paragraph_color == null)
                                            {
                                                // A run with no colour stores an empty string, and
                                                // the break stops examining this paragraph, so the
                                                // first offending run decides the paragraph's entry.
                                                values[paragraph.InnerText] = "";
                                                break;
                                            }
                                             if (paragraph_color != "0070C0")
                                            {
                                                // Any other colour is stored as found; for example,
                                                // a run coloured FF0000 stores "FF0000" and ends the
                                                // paragraph. Runs already at 0070C0 fall through to
                                                // the next run.
                                                values[paragraph.InnerText] = paragraph_color;
                                                break;
                                            }
                                            

                                            }


                                       
                                        k++;
                                       
                                    }
                                    if (k>=2)
                                    {
                                        break;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                        )
                        {
                            // Description and the message templates are the Chinese texts reported
                            // back for this point. TotalScore comes out as 7 from either branch of
                            // the conditional.
                            Description = "WPS文字1.docx中，封面标题前2行文字颜色应设置为标准色“蓝色”",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前封面标题前2行文字存在颜色不是标准色“蓝色”的段落"
                        };
                        // Stored entries are either "" or a colour string. If any of them equals
                        // "auto", the message switches to the wording that the colours were not
                        // all modified, and the first such entry ends the search.
                        foreach (var item in scorePoint1.getUserData())
                        {
                            if (item.Value.ToString() == "auto")
                            {
                                scorePoint1.setWrongInfoTemplet("当前封面标题前2行文字的颜色未全部修改");
                                break;
                            }
                        }

                        // The point's result object, its earned points and its messages are copied
                        // into the shared arrays. The same three-step tail closes every score
                        // point below.
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        // The message combines the point number with the exception text, so a
                        // failure inside this point is reported and Check continues with the next
                        // point.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.2.1. Only the third counted paragraph is inspected. Each of its
                        // text runs must carry a w14 glow of colour 000000, a reflection with blur
                        // radius 6350, and a gradient fill whose stop list includes an accent5
                        // scheme colour. A run missing any of these stores false under the
                        // paragraph's text.
                        ScorePoint scorePoint1 = new ScorePoint("1.2.1",
                           CheckPrs.CheckCustomProperties(
                           ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               int k = 0;
                               for (int j = 0; j < doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Count(); j++)
                               {

                                   if (doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j).InnerText.Trim() != null)
                                   {
                                       k++;
                                       // k is incremented before the test, so the third paragraph
                                       // is both inspected here and caught by the break at the
                                       // bottom of the same iteration.
                                       if (k == 3)
                                       {
                                           var paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j);

                                           foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                           {
                                               
                                                // All three readings go through null-conditional
                                                // chains, so any missing element along a chain
                                                // leaves the string null instead of throwing.
                                                string glow_color = run.RunProperties?.Glow?.RgbColorModelHex?.Val?.ToString();
                                               string glow_Blur_radius = run.RunProperties?.Reflection?.BlurRadius?.ToString();
                                               // Scheme colours anywhere under the gradient stop
                                               // list are filtered to accent5 and the last match is
                                               // taken; with no match the value is null, which
                                               // fails the test below.
                                               string scheme_color= run.RunProperties?.FillTextEffect?.GradientFillProperties?.GradientStopList?.
                                                    Descendants<SchemeColor>().Where<SchemeColor>(sc => (string)sc.Val == "accent5").
                                                    LastOrDefault()?.Val;
                                               
                                               // A mismatch only ever writes false, and there is no
                                               // break. Every text run is tested, but all of them
                                               // write to the same paragraph key, and a paragraph
                                               // whose runs all pass leaves no entry.
                                               if (glow_color == null || glow_color != "000000" || glow_Blur_radius == null ||
                                                   glow_Blur_radius != "6350" || scheme_color == null || scheme_color != "accent5")
                                               {
                                                   values[paragraph.InnerText] = false;
                                               }


                                           }
                                       }
                                   }
                                   // Ends the paragraph loop as soon as the third paragraph has
                                   // been handled.
                                   if (k == 3)     //不需要还有更多段落在该区域判断
                                   {
                                       break;
                                   }
                               }
                           }
                         , CheckPrs.Mode.EQUAL)

                           )
                        {
                            Description = "WPS文字1.docx中，封面标题第3行文字应应用艺术字预设样式“渐变填充-钢蓝”",
                            TotalScore = user_file == source_file ? 8 : 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前封面标题第3行文字艺术字预设样式未修改为“渐变填充-钢蓝”"
                        };

                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.2.2 uses the same third-paragraph selection as 1.2.1 but tests
                        // the italic setting of each text run.
                        ScorePoint scorePoint1 = new ScorePoint("1.2.2",
                           CheckPrs.CheckCustomProperties(
                           ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               int k = 0;
                               for (int j = 0; j < doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Count(); j++)
                               {

                                   if (doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j).InnerText.Trim() != null)
                                   {
                                       k++;
                                       if (k == 3)
                                       {
                                           var paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(j);

                                           foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                           {

                                               // A run counts as italic here only when it has an
                                               // italic element without a val attribute. A run with
                                               // no italic element, or with an italic element
                                               // carrying any explicit val, stores false under the
                                               // paragraph's text.
                                               if (run.RunProperties?.Italic == null)
                                               {
                                                   values[paragraph.InnerText] = false;
                                               }
                                               else if (run.RunProperties?.Italic != null && run.RunProperties?.Italic?.Val != null)
                                               {
                                                   values[paragraph.InnerText] = false;
                                               }
                                               


                                           }
                                       }
                                   }
                                   if (k == 3)     //不需要还有更多段落在该区域判断
                                   {
                                       break;
                                   }
                               }
                           }
                         , CheckPrs.Mode.EQUAL)

                           )
                        {
                            Description = "WPS文字1.docx中，封面标题第3行文字应设置为斜体字",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前封面标题第3行文字字形未设置为斜体"
                        };
                        // When the user data holds any entry, the message is replaced with the
                        // wording that the third line's font style was not modified.
                        if (scorePoint1.getUserData().HasValues)
                        {
                            scorePoint1.setWrongInfoTemplet("当前封面标题第3行文字字形未修改");
                        }
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常" + e.Message);
                    }
                    // The answer document is closed inside the branch that opened it, before its
                    // user document.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // Group two opens the second user document, passing true as the last Open argument
            // where the other Open calls pass false, and pairs it with the second answer document.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {
                        // Point 2.1. Only top-level body paragraphs with non-blank trimmed text
                        // are walked. Paragraphs inside tables sit under table elements and are
                        // therefore not reached, which keeps this check to text outside tables.
                        ScorePoint scorePoint1 = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where<Paragraph>(p => p.InnerText.Trim().Length > 0))
                                {
                                    foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                    {
                                        // The East Asian font name comes from the run fonts
                                        // element; a missing element or attribute gives null.
                                        string script_font = run.RunProperties?.RunFonts?.EastAsia?.ToString();
                                        if (script_font== null)
                                        {
                                            // A missing font stores false, and any font other than
                                            // 仿宋 is stored by name. There is no break, so a later
                                            // run in the same paragraph overwrites the entry, and
                                            // the last offending run decides it.
                                            values[paragraph.InnerText] = false;
                                        }
                                        else if (script_font != "仿宋")
                                        {
                                            values[paragraph.InnerText] = script_font;
                                        }
                                        
                                        


                                    }

                                }


                            }
                         , CheckPrs.Mode.EQUAL)



                        )
                        {
                            Description = "WPS文字2.docx中，应将表格外的所有中文字体设置为仿宋",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "表格外的段落的中文字体未全部设置为“仿宋”"
                        };
                        // A stored false prints as "False" through JToken.ToString, so this finds
                        // paragraphs with a run lacking an East Asian font and switches to the
                        // wording that the font was not all modified.
                        foreach (var item in scorePoint1.getUserData())
                        {
                            if (item.Value.ToString() == "False")
                            {
                                scorePoint1.setWrongInfoTemplet("表格外的段落的中文字体未全部修改");
                                break;
                            }

                        }
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.2 uses the same walk over non-table paragraphs and text runs,
                        // but checks the font size of each run.
                        ScorePoint scorePoint1 = new ScorePoint("2.2",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where<Paragraph>(p => p.InnerText.Trim().Length > 0))
                                {
                                    foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                    {
                                        // The sz value is in half-points, so 28 means 14-point
                                        // text. A run at 12 points reads "24" and is stored under
                                        // its paragraph's text.
                                        string script_size = run.RunProperties?.FontSize?.Val.ToString();
                                        if (script_size == "")
                                        {
                                            values[paragraph.InnerText] = false;
                                        }
                                        else if (script_size != "28")
                                        {
                                            values[paragraph.InnerText] = script_size;
                                        }
                                        
                                            
                                       



                                    }

                                }


                            }
                         , CheckPrs.Mode.EQUAL)



                        )
                        {
                            Description = "WPS文字2.docx中，应将表格外的所有中文字号设置为四号",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "表格外的段落的字号未全部设置为四号"
                        };
                        // As in 2.1, any entry stored as false switches the message to the
                        // not-all-modified wording; stored size strings keep the default template.
                        foreach (var item in scorePoint1.getUserData())
                        {
                            if (item.Value.ToString() == "False")
                            {
                                scorePoint1.setWrongInfoTemplet("表格外的段落的字号未全部修改");
                                break;
                            }
                        }
                        
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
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
                        ScorePoint scorePoint1 = new ScorePoint("2.3",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where<Paragraph>(p => p.InnerText.Trim().Length > 0))
                                {
                                    foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                    {
                                        // Point 2.3 reads the ascii slot of the run fonts, which
                                        // governs Latin text, and expects Times New Roman. A
                                        // missing name stores false and any other name is stored
                                        // as found.
                                        string script_font = run.RunProperties?.RunFonts?.Ascii?.ToString();
                                        if (script_font == null)
                                        {
                                            values[paragraph.InnerText] = false;


                                        }
                                        else if (script_font != "Times New Roman")
                                        {
                                            values[paragraph.InnerText] = script_font;
                                        }

                                    }

                                }


                            }
                         , CheckPrs.Mode.EQUAL)



                        )
                        {
                            Description = "WPS文字2.docx中，应将表格外的所有英文字体设置为Times New Roman",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "表格外的段落的英文字体未全部设置为“Times New Roman”"
                        };
                        // Entries stored as false switch the message to the wording about the
                        // Western text font not being fully modified.
                        foreach (var item in scorePoint1.getUserData())
                        {
                            if (item.Value.ToString() == "False")
                            {
                                scorePoint1.setWrongInfoTemplet("表格外的段落中的西文文本的字体未全部修改");
                                break;
                            }
                        }

                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint1 = new ScorePoint("2.4",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The pattern matches any run text containing at least one ASCII
                                // letter or digit. For example, "2017年" or "WPS" is checked, while
                                // a run holding only Chinese characters is skipped.
                                Regex regex = new Regex(@".*[0-9A-Za-z].*");
                                
                                foreach (var paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where<Paragraph>(p => p.InnerText.Trim().Length > 0))
                                {
                                    foreach (var run in paragraph.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                    {
                                        if (regex.IsMatch(run.InnerText))
                                        {
                                            // Matching runs get the same 28 half-point target as
                                            // 2.2. A null size stores false and any other size is
                                            // stored as found, keyed by the paragraph text.
                                            string script_size = run.RunProperties?.FontSize?.Val.ToString();
                                            

                                            if (script_size == null)
                                            {
                                                values[paragraph.InnerText] = false;
                                            }
                                            
                                            else if (script_size != "28")
                                            {
                                                values[paragraph.InnerText] = script_size;
                                            }
                                            

                                        }



                                    }

                                    
                                }
                               

                            }
                         , CheckPrs.Mode.EQUAL)



                        )
                        {
                            Description = "WPS文字2.docx中，应将表格外的所有英文字号设置为四号",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "表格外的段落中的西文文本的字号未全部设置为四号"
                        };
                        // Entries stored as false switch the message to the wording about the
                        // Western text size not being fully modified.
                        foreach (var item in scorePoint1.getUserData())
                        {
                            if (item.Value.ToString() == "False")
                            {
                                scorePoint1.setWrongInfoTemplet("表格外的段落中的西文文本的字号未全部修改");
                                break;
                            }
                        }

                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.5. The lambda records the formatting of every cell of the table
                        // that Common.GetTable returns for index 1. If no table comes back, values
                        // stays empty.
                        ScorePoint scorePoint1 = new ScorePoint("2.5",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                

                                DocumentFormat.OpenXml.Wordprocessing.Table doc_table_1 = Common.GetTable(ref doc, tbl_index: 1);

                                if (doc_table_1 != null)
                                {

                                    IEnumerable<TableRow> doc_table_1_row = doc_table_1.Elements<TableRow>();

                                    // Rows and columns are numbered from 1 so the keys read
                                    // naturally, and ElementAt subtracts 1 to index back. For
                                    // example, the second cell of the first row becomes "1行2列".
                                    for (int row_index = 1; row_index <= doc_table_1_row.Count(); ++row_index)
                                    {
                                        IEnumerable<TableCell> doc_table_1_row_cell = doc_table_1_row.ElementAt(row_index - 1).Elements<TableCell>();

                                        for (int col_index = 1; col_index <= doc_table_1_row_cell.Count(); ++col_index)
                                        {
                                            // A fresh object is created per cell. A cell without
                                            // any paragraph still gets a key holding an empty
                                            // object, so every cell appears in values.
                                            JObject paragraph_style_properties = new JObject();

                                            Paragraph first_para = doc_table_1_row_cell.ElementAt(col_index - 1).Elements<Paragraph>().FirstOrDefault();
                                            if (first_para != null)
                                            {
                                                // Only the cell's first paragraph is read: its
                                                // paragraph style properties come first, then
                                                // run-level font and size are merged into the same
                                                // object.
                                                paragraph_style_properties = Common.GetParagraphStyleProperties(first_para, new List<string> { });

                                               
                                                foreach (Run run in first_para.Descendants<Run>())
                                                {
                                                    // Every run of the paragraph writes into the same
                                                    // object, so a later run's font or size overwrites
                                                    // an earlier run's value.
                                                    Common.GetChildAttributes(run, new List<string> { "rPr_rFonts_eastAsia", "rPr_sz_val" }, ref paragraph_style_properties);

                                                    // The values 宋体 and 22 are removed after each run. A
                                                    // cell whose runs carry those values therefore ends
                                                    // up identical to a cell with no such attributes,
                                                    // while any other font or size stays in the object
                                                    // for comparison.
                                                    if (paragraph_style_properties["rPr_rFonts_eastAsia"] != null && paragraph_style_properties["rPr_rFonts_eastAsia"].ToString() == "宋体")
                                                    {
                                                        paragraph_style_properties.Remove("rPr_rFonts_eastAsia");
                                                    }
                                                    if (paragraph_style_properties["rPr_sz_val"] != null && paragraph_style_properties["rPr_sz_val"].ToString() == "22")
                                                    {
                                                        paragraph_style_properties.Remove("rPr_sz_val");
                                                    }
                                                }

                                            }
                                            // JObject.Add throws on a repeated name; the row and
                                            // column numbers make each key unique within this one
                                            // table.
                                            values.Add((row_index).ToString() + "行" + (col_index).ToString() + "列", paragraph_style_properties);
                                            
                                        }

                                        

                                    }

                                }



                            }
                         , CheckPrs.Mode.EQUAL)



                        )
                        {
                            Description = "WPS文字2.docx中，表格中内容的字体、字号、段落格式应不做变化",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "表格中“{key}”的字体、字号、段落格式发生了修改"
                        };

                        // Wrong-info lines for this point are built from the template, whose {key}
                        // placeholder is meant for a cell key such as "1行2列".
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    // The answer document is closed before the second user document, mirroring the
                    // first group.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            // Group three pairs the third user document with the source document. Its points pass
            // NOT_EQUAL to CheckCustomProperties, and their lambdas produce marker strings such as
            // notChanged, changed or Changed instead of raw formatting values.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, false))
            {
                if (Common.Open(source_file_path, source_file_3, ref source_doc_3, ref openDocErrors, false))
                {
                    try
                    {
                        // Point 3.1 checks the font of the opening paragraphs as one region and
                        // reduces the result to the single key "text".
                        ScorePoint scorePoint1 = new ScorePoint("3.1",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Text runs are walked in document order, including runs nested in
                                // tables. The scan stops at the first run whose text begins with
                                // 新年快乐, so only runs before that greeting are considered.
                                foreach (var run in doc.MainDocumentPart.Document.Body.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                {
                                    if (run.InnerText.StartsWith("新年快乐") == true)
                                    {
                                        break;
                                    }

                                    // Casting a null StringValue gives null, and ?? turns it into
                                    // "", so a missing East Asian font and an explicit 宋体 are
                                    // treated alike.
                                    string east_asia_font = (string)run.RunProperties?.RunFonts?.EastAsia ?? "";
                                    if (east_asia_font == "" || east_asia_font == "宋体")
                                    {
                                        // The first run still in the default font marks the whole
                                        // region notChanged and ends the scan.
                                        values["text"] = "notChanged";
                                        break;

                                    }

                                }
                                // Indexing a JObject with a missing name returns null, so
                                // "changed" is written only when no run was flagged. If every run
                                // before the greeting uses, for example, 楷体, the value becomes
                                // "changed".
                                values["text"] = values["text"] ?? "changed";
                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，前两个段落“尊敬的……祝您和家人”的字体应做适当调整",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前前两个段落”尊敬的......祝您和家人“的字体未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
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
                        // Point 3.2 repeats the region scan of 3.1 for font size and stores its
                        // marker under "size".
                        ScorePoint scorePoint1 = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (var run in doc.MainDocumentPart.Document.Body.Descendants<Run>().Where<Run>(r => r.Elements<Text>().Any()))
                                {
                                    if (run.InnerText.StartsWith("新年快乐") == true)
                                    {
                                        break;
                                    }

                                    // A missing size or 22 half-points (11 pt) marks the region
                                    // notChanged. Any other size, such as 24, lets the scan
                                    // continue to the next run.
                                    string font_size = (string)run.RunProperties?.FontSize?.Val ?? "";
                                    if (font_size == "" || font_size == "22")
                                    {
                                        values["size"] = "notChanged";
                                        break;

                                    }

                                }
                                // As in 3.1, the fallback applies only when the scan flagged
                                // nothing.
                                values["size"] = values["size"] ?? "changed";
                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，前两个段落“尊敬的……祝您和家人”的字号应做适当调整",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前前两个段落”尊敬的......祝您和家人“的字号未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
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
                        // Point 3.3 checks the East Asian font of the greeting line.
                        ScorePoint scorePoint1 = new ScorePoint("3.3",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {

                                // The first run whose entire text equals the greeting is taken. If
                                // the greeting is split across several runs, no run matches and
                                // values stays empty.
                                var res = doc.MainDocumentPart.Document.Body.Descendants<Run>()
                                    .Where<Run>(r => r.InnerText.Equals("新年快乐，万事如意！"))
                                    .FirstOrDefault<Run>();
                                if (res != null)
                                {
                                    string script_font = res?.RunProperties?.RunFonts?.EastAsia;
                                    // A missing or empty font and 宋体 both give notChanged; any
                                    // other East Asian font gives Changed.
                                    if (string.IsNullOrEmpty(script_font))
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";


                                    }
                                    else if (script_font != "宋体")
                                    {
                                        values["新年快乐，万事如意！"] = "Changed";
                                    }
                                    else 
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";
                                    }

                                }

                              
                              
                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，“新年快乐，万事如意！”的字体应做适当调整",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前”新年快乐，万事如意！“的字体未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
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
                        // Point 3.4 checks the size of the same greeting run.
                        ScorePoint scorePoint1 = new ScorePoint("3.4",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {

                                var res = doc.MainDocumentPart.Document.Body.Descendants<Run>()
                                    .Where<Run>(r => r.InnerText.Equals("新年快乐，万事如意！"))
                                    .FirstOrDefault<Run>();
                                if (res != null)
                                {
                                    // A missing size and 22 give notChanged; any other half-point
                                    // value, such as 32 for 16 pt, gives Changed.
                                    string script_size = res?.RunProperties?.FontSize?.Val;
                                    if (string.IsNullOrEmpty(script_size))
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";


                                    }
                                    else if (script_size != "22")
                                    {
                                        values["新年快乐，万事如意！"] = "Changed";
                                    }
                                    else
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";
                                    }

                                }

                              
                              
                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，“新年快乐，万事如意！”的字号应做适当调整",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前”新年快乐，万事如意！“的字号未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                  

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.5 checks the colour of the same greeting run.
                        ScorePoint scorePoint1 = new ScorePoint("3.5",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {

                                var res = doc.MainDocumentPart.Document.Body.Descendants<Run>()
                                    .Where<Run>(r => r.InnerText.Equals("新年快乐，万事如意！"))
                                    .FirstOrDefault<Run>();
                                if (res != null)
                                {
                                    // A missing colour, 000000 and auto all count as unchanged;
                                    // any other hex colour, for example C00000, gives Changed.
                                    string script_color = res?.RunProperties?.Color?.Val;
                                    if (string.IsNullOrEmpty(script_color))
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";


                                    }
                                    else if (script_color != "000000" && script_color!="auto")
                                    {
                                        values["新年快乐，万事如意！"] = "Changed";
                                    }
                                    else
                                    {
                                        values["新年快乐，万事如意！"] = "notChanged";
                                    }

                                }

                              
                              
                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，“新年快乐，万事如意！”的字体颜色应做适当调整",
                            TotalScore = user_file == source_file ? 8 : 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前”新年快乐，万事如意！“的字体颜色未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }




                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.6 checks the East Asian font of the three signature lines.
                        ScorePoint scorePoint1 = new ScorePoint("3.6",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // For each signature text, the first top-level paragraph
                                // containing it is looked up; a text not found anywhere adds no
                                // key.
                                List<string> texts = new List<string> { "《石油化工技术设备》编辑部", "全体员工", "二〇一七年一月" };
                                IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                foreach (string text in texts)
                                {

                                    var paragraph = (from p in paragraphs
                                                          where p.InnerText.Contains(text)
                                                          select p).FirstOrDefault<Paragraph>();
                                    if (paragraph != null)
                                    {
                                        // All runs of the paragraph are walked, including nested
                                        // ones, and any font name counts as set, 宋体 included. A
                                        // run without one stores false and stops; otherwise each
                                        // run stores true, so the entry stays true only if no run
                                        // lacked a font.
                                        foreach (var run in paragraph.Descendants<Run>())
                                        {
                                            if (run.RunProperties?.RunFonts?.EastAsia == null)
                                                {
                                                    values[paragraph.InnerText] = false;
                                                    break;


                                                }
                                                else

                                                {
                                                    // Entries are keyed by paragraph text, so when two
                                                    // of the signature texts sit in one paragraph, the
                                                    // later lookup overwrites the same key.
                                                    values[paragraph.InnerText] = true;
                                                }
                                        }
                                    }





                                }


                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，最后落款文字字体应做适当调整",
                            TotalScore = user_file == source_file ? 7 : 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前最后落款文字字体未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }




                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.7 checks the font size of the same three signature paragraphs.
                        ScorePoint scorePoint1 = new ScorePoint("3.7",
                            CheckPrs.CheckCustomProperties(
                            ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                List<string> texts = new List<string> { "《石油化工技术设备》编辑部", "全体员工", "二〇一七年一月" };
                                IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                foreach (string text in texts)
                                {

                                    var paragraph = (from p in paragraphs
                                                     where p.InnerText.Contains(text)
                                                     select p).FirstOrDefault<Paragraph>();
                                    if (paragraph != null)
                                    {
                                        // Unlike 3.6, only direct child runs are read, so runs
                                        // wrapped in hyperlinks or other containers are not
                                        // checked.
                                        foreach (var run in paragraph.Elements<Run>())
                                        {
                                            // A missing size or 22 stores false and stops. Any
                                            // other size stores true; for example, a paragraph
                                            // whose runs are all at 28 ends up true.
                                            string script_size = run.RunProperties?.FontSize?.Val;
                                            if (script_size == null)
                                            {
                                                values[paragraph.InnerText] = false;
                                                break;


                                            }
                                            else if (script_size == "22" )
                                            {
                                                values[paragraph.InnerText] = false;
                                                break;

                                            }
                                            else

                                            {
                                                values[paragraph.InnerText] = true;
                                            }
                                        }
                                    }





                                }


                            }
                         , CheckPrs.Mode.NOT_EQUAL)



                        )
                        {
                            Description = "WPS文字3.docx中，最后落款文字字号应做适当调整",
                            TotalScore = user_file == source_file ? 6 : 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前最后落款文字字号未修改"
                        };


                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }




                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    // The source document is closed before the third user document.
                    Common.Close(ref source_doc_3);
                }
                Common.Close(ref user_doc_3);
            }
            {
                if (data.Any())
                    result.Add("data", data);
                if (openDocErrors.Any())
                    result.Add("OpenDocErrors", openDocErrors);
                if (wrongInfo.Any())
                    result.Add("WrongInfo", wrongInfo);
                // Count is the number of score points that reached data.Add, so points that threw
                // are not counted.
                result.Add("Count", data.Count);
                result.Add("Score", totalScore);
                result.Add("Style", "Table");
            }
            return result;
        }
        /// <summary>
        /// These fields are created once with the instance and filled by Check; Common.Open
        /// receives openDocErrors by reference, and its contents become the OpenDocErrors entry.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

    }
}
