/*
 * Grades a Word exam answer by opening the student's Word1.docx and the reference Word1.docx, then
 * scoring seven points (1.1 to 1.7) on the cover page built from content controls. Each point
 * gives both documents and an extractor lambda to CheckCustomProperties in EQUAL mode. The lambda
 * reads features of one document into a JObject: an image hash, control text, whether controls are
 * present, or where shapes sit. Each point's result, user score and wrong-info messages build up
 * in instance fields, and an exception in one point becomes a message without stopping the later
 * points. Check then packs everything into one JSON object.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Pictures;

namespace Word.Questions
{
    /// <summary>
    /// Holds the state of a single grading run. The collections and totalScore are never cleared,
    /// so use a new instance for each Check call. A second call would add "Count", "Score" and
    /// "Style" again, and JObject.Add rejects a property name that already exists.
    /// </summary>
    class question_149102
    {
        /// <summary>
        /// The JSON object that Check returns. It is filled only at the end of Check, after both
        /// documents are closed.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per score point that ran without an exception, taken from ScorePoint.getResult
        /// in order 1.1 to 1.7.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Filled by Common.Open through its ref parameter when a document cannot be opened. When
        /// it has entries, it is reported as "OpenDocErrors".
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info messages from every ScorePoint, plus one message per point whose
        /// check threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore across the points. The seven TotalScore values
        /// (15+16+16+13+15+15+10) add up to 100.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// The student file and the reference file share this name; they are told apart only by the
        /// folder passed to Common.Open.
        /// </summary>
        private const string user_file_1 = "Word1.docx";
        private const string answer_file_1 = "Word1.docx";
        private WordprocessingDocument user_doc_1;
        private WordprocessingDocument answer_doc_1;
        
        /// <summary>
        /// Returns a fixed status string and reads no state.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the answer document only when the student document opened, and grades only when
        /// both are open. Each point sits in its own try/catch so that a failing point is skipped
        /// and the rest still run. The source_file_path parameter is not read.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // The false argument and the ref errors array go to Common.Open; a failure leaves
            // user_doc_1 unopened, and the code falls through to building the result with no data.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    try
                    {
                        // The ScorePoint takes the point id and the comparison result; the object
                        // initializer then sets the text, the maximum score, the marking mode and
                        // the wrong-info template.
                        ScorePoint scorePoint = new ScorePoint("1.1",
                                        CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                            (ref WordprocessingDocument doc, ref JObject values) =>
                                            {
                                                // Takes the first SdtBlock anywhere in the body in
                                                // document order, which is the outer control when
                                                // blocks are nested.
                                                var sdt = doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>().FirstOrDefault();
                                                if (sdt != null)
                                                {
                                                    // The null-conditional chain gives null when the
                                                    // block holds no picture or the picture has no Blip
                                                    // embed. Embed is the relationship id of the image
                                                    // part.
                                                    var id = sdt.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault()?.BlipFill?.Blip?.Embed?.ToString();
                                                    // When no image id is found, "image_hash" is never
                                                    // added, so the two documents are compared on an
                                                    // empty set of values.
                                                    if (id != null && id.Length > 0)
                                                    {
                                                        // The cast throws if the related part is not an
                                                        // ImagePart; the catch below turns that into a 1.1
                                                        // error message.
                                                        var hash = Common.GetImageHash((ImagePart)doc.MainDocumentPart.GetPartById(id));
                                                        values.Add("image_hash", hash);
                                                    }
                                                }
                                            },
                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，插入“运动型”封面",
                            TotalScore = 15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入“运动型”封面",
                        };
                        // The same three steps end every point: record the result, add the earned
                        // score, and copy the point's messages into the shared wrongInfo array.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message holds both the exception text and the stack trace. The point
                        // adds nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.2",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Descendants visits outer blocks before the blocks
                                               // nested inside them, and a block's own properties
                                               // count as descendants. The assignment below
                                               // overwrites, so the last matching block wins.
                                               // Trace: a cover block that contains a title control
                                               // matches first and stores the whole cover text,
                                               // then the inner title block matches and replaces it
                                               // with just its own text.
                                               foreach (var sdt in doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>())
                                               {
                                                   if (sdt.Descendants<SdtAlias>().Any())
                                                   {
                                                       foreach (var item in sdt.Descendants<SdtAlias>())
                                                       {
                                                           // Uses a substring match on the alias, so any alias
                                                           // containing 标题 counts.
                                                           if (item.Val.ToString().Contains("标题"))
                                                           {
                                                               values["标题"] = sdt.InnerText;
                                                               // Leaves only the alias loop of the current block;
                                                               // the outer loop keeps scanning later blocks.
                                                               break;
                                                           }
                                                       }
                                                   }
                                               }
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，标题控件内容为北京市政府信息公开工作年度报告",
                            TotalScore = 16,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入封面，或者封面中的标题控件的内容未设置为“北京市政府信息公开工作年度报告”",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.3",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Same scan as 1.2, keyed on aliases that contain
                                               // 日期. The text of the last matching block in
                                               // document order is kept.
                                               foreach (var sdt in doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>())
                                               {
                                                   if (sdt.Descendants<SdtAlias>().Any())
                                                   {
                                                       foreach (var item in sdt.Descendants<SdtAlias>())
                                                       {
                                                           if (item.Val.ToString().Contains("日期"))
                                                           {
                                                               values["日期"] = sdt.InnerText;
                                                               break;
                                                           }
                                                       }
                                                   }
                                               }
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，日期控件内容为二〇一三年三月",
                            TotalScore = 16,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入封面，或者封面中的日期控件的内容未设置为“二〇一三年三月”",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.4",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Start empty; after scanning the first block each
                                               // becomes "object" if a matching alias was seen, or
                                               // "null" if not.
                                               String y = "";
                                               String z = "";
                                               // Only the first SdtBlock is inspected, so aliases
                                               // inside later top-level blocks are ignored.
                                               SdtBlock sdtBlock = doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>().FirstOrDefault();
                                               if(sdtBlock != null)
                                               {
                                                   foreach (var item in sdtBlock.Descendants<SdtAlias>())
                                                   {
                                                       if (item.Val.ToString().Contains("年份"))
                                                       {
                                                           y = "object";
                                                       }
                                                       if (item.Val.ToString().Contains("作者"))
                                                       {
                                                           z = "object";
                                                       }
                                                   }
                                                   // Turns a missing alias into the string "null".
                                                   // Without a block both values stay empty strings,
                                                   // which is what separates "no cover" from "cover
                                                   // without the control".
                                                   if(y.Length == 0)
                                                   {
                                                       y = "null";
                                                   }
                                                   if (z.Length == 0)
                                                   {
                                                       z = "null";
                                                   }
                                               }
                                               // Both keys are always added, so this point compares
                                               // the presence flags of the two documents even when
                                               // one of them has no cover block.
                                               values.Add("年份", y);
                                               values.Add("作者", z);
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，应删除封面的“年份”控件、“作者”控件",
                            TotalScore = 13,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入封面，或者未删除封面的“年份”控件、“作者”控件",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.5",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Checks the full text of each block, nested blocks
                                               // included, for the literal text.
                                               foreach (var item in doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>())
                                               {
                                                   if (item.InnerText.Contains("2012年"))
                                                   {
                                                       values.Add("text", "2012年");
                                                       // Returning after the first match stops the fixed
                                                       // value from being added again. values.Add would
                                                       // throw on a repeated key, because an outer block
                                                       // and its inner block can both contain the text.
                                                       return;
                                                   }
                                                   
                                               }
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，应存在文字“2012年”",
                            TotalScore = 15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入封面，或者封面中未设置文字“2012年”",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.6",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Same pattern as 1.5 with another literal. The
                                               // early return keeps the key from being added a
                                               // second time.
                                               foreach (var item in doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>())
                                               {
                                                   if (item.InnerText.Contains("北京市统计局•国家统计局北京调查总队"))
                                                   {
                                                       values.Add("text", "北京市统计局•国家统计局北京调查总队");
                                                       return;
                                                   }

                                               }
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，应存在文字”北京市统计局•国家统计局北京调查总队”",
                            TotalScore = 15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，未插入封面，或者封面中未设置文字”北京市统计局•国家统计局北京调查总队”",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常(" + e.Message + e.StackTrace + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.7",
                                       CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                           (ref WordprocessingDocument doc, ref JObject values) =>
                                           {
                                               // Elements looks only at blocks that are direct
                                               // children of the body. It picks the first one whose
                                               // properties hold an SdtContentDocPartObject, the
                                               // document-part (building block) kind of control.
                                               var sdt = doc.MainDocumentPart.Document.Body.Elements<SdtBlock>().Where(
                                                             sdtB => sdtB.SdtProperties.Elements<SdtContentDocPartObject>().Any()
                                                             ).FirstOrDefault();

                                               WordprocessingShape shapeGongSi = null;
                                               WordprocessingShape shapeRiQi = null;
                                               if(sdt != null)
                                               {
                                                   // Unlike 1.3, the alias must equal the text exactly,
                                                   // and only the first such alias in the block is
                                                   // used.
                                                   var gongSiAlias = sdt.Descendants<SdtAlias>().Where(s => s.Val.InnerText == "公司").FirstOrDefault();
                                                   var riQiAlias = sdt.Descendants<SdtAlias>().Where(s => s.Val.InnerText == "日期").FirstOrDefault();
                                                   if (gongSiAlias != null)
                                                   {
                                                       // Ancestors walks outward from the parent, so
                                                       // FirstOrDefault gives the nearest enclosing drawing
                                                       // shape.
                                                       shapeGongSi = gongSiAlias.Ancestors<WordprocessingShape>().FirstOrDefault();
                                                   }
                                                   if (riQiAlias != null)
                                                   {
                                                       shapeRiQi = riQiAlias.Ancestors<WordprocessingShape>().FirstOrDefault();
                                                   }
                                               }
                                               if(shapeGongSi != null)
                                               {
                                                   // Reads the DrawingML offset of the shape, in EMUs,
                                                   // as text. x or y is null when the shape has no
                                                   // ShapeProperties or no Transform2D.
                                                   var x = shapeGongSi.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>()?.FirstOrDefault()?.Transform2D?.Offset.X.ToString();
                                                   var y = shapeGongSi.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>()?.FirstOrDefault()?.Transform2D?.Offset.Y.ToString();
                                                   // The key is added only when both bounds hold. For
                                                   // example, X = -2100000 with Y = 4600000 adds true,
                                                   // while X = -1900000 adds nothing. int.Parse throws
                                                   // for offsets beyond the Int32 range, and the catch
                                                   // reports that as a 1.7 error.
                                                   if(x != null && y != null && int.Parse(x) < -2000000 && int.Parse(y) > 4500000)
                                                   {
                                                       values.Add("公司", true);
                                                   }
                                               }
                                               if (shapeRiQi != null)
                                               {
                                                   var x = shapeRiQi.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>()?.FirstOrDefault()?.Transform2D?.Offset.X.ToString();
                                                   var y = shapeRiQi.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>()?.FirstOrDefault()?.Transform2D?.Offset.Y.ToString();
                                                   // The date shape uses the same bounds as the company
                                                   // shape. Keys that stay missing are simply left out
                                                   // of the compared values.
                                                   if (x != null && y != null && int.Parse(x) < -2000000 && int.Parse(y) > 4500000)
                                                   {
                                                       values.Add("日期", true);
                                                   }
                                               }
                                           },
                                          CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，参考封面样例，应适当调整“公司”控件和“日期”控件的位置",
                            TotalScore = 10,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，“公司”控件和“日期”控件的位置未作适当调整",
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + e.StackTrace + ")");
                    }

                    // The answer document is closed only on the path where it was opened, and
                    // before the student document.
                    Common.Close(ref answer_doc_1);
                }
                // Runs whether or not the answer document opened, because the student document is
                // already open at this point.
                Common.Close(ref user_doc_1);
            }

            // An empty data array, such as when a document failed to open or every point threw, is
            // left out of the result instead of being written as [].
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
            // Count, Score and Style are always written. After an open failure they are 0 and 0.0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }

    }
}
