/*
 * Grades two Word documents from a mail-merge exercise against answer copies and returns the marks
 * as a JSON object. Check opens the user and answer copies of Word.docx and runs eight score
 * points on them, then closes them. It then does the same for Word-邀请函.docx, which has two more
 * points. Each point wraps a CheckPrs comparison in a ScorePoint, and the ScorePoint gives back a
 * result, the awarded score and any wrong-answer messages. These are gathered in the shared fields
 * data, totalScore and wrongInfo. CheckTableName and CheckCategory are delegates for the
 * building-block points: they look for a glossary entry named 会议议程 in the document they are
 * handed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Document = DocumentFormat.OpenXml.Wordprocessing.Document;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    class question_142621
    {
        /// <summary>
        /// Running state for one Check call: totalScore sums each point's getUserScore, data
        /// collects each point's result, and wrongInfo collects messages and exception texts.
        /// openDocErrors is handed to Common.Open, which records failures to open a file there.
        /// </summary>
        double totalScore = 0;
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        //直接和间接引用文件的名称
        const string user_file = "Word.docx";
        /// <summary>
        /// All three names are the same file name and are paired with different folder paths in
        /// Common.Open, so the user and answer copies differ only by folder.
        /// </summary>
        const string source_file = "Word.docx";
        const string answer_file = "Word.docx";

        // 唯一直接引用的文件名称
        const string user_file_2 = "Word-邀请函.docx";
        /// <summary>
        /// File names for the merged invitation document, which is graded in the second half of
        /// Check.
        /// </summary>
        const string answer_file_2 = "Word-邀请函.docx";

        //定义Wps文档
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;
        //定义Wps文档
        WordprocessingDocument user_doc_2 = null;
        WordprocessingDocument answer_doc_2 = null;

        /// <summary>
        /// Holds the building-blocks template only while CheckTableName or CheckCategory runs; both
        /// reset it to null after closing it.
        /// </summary>
        WordprocessingDocument building_doc = null;

        //检测Wps 考生文件是否运行
        public string Availability()
        {
            // Returns a fixed string and reads no state.
            return "available";
        }

        /// <summary>
        /// Every point sits in its own try/catch, so an exception in one point only appends its
        /// number and message to wrongInfo, and grading goes on with the next point. Points for a
        /// file run only if both copies open; if the user copy fails, its answer copy is never
        /// opened and those points add nothing to data or the score.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //费分点1.1——
                    try
                    {
                        // Compares row_count and column_count of the table selected by index 1
                        // between the user and answer copies with EQUAL, so the user's table must
                        // have the same row and column counts as the answer's.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint_1_1.setDescription("Word.docx中，“会议议程:”段落后的7行文字应转换为3列7行的表格");
                        scorePoint_1_1.setSolution("");
                        scorePoint_1_1.setTotalScore(3);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_1_1.setWrongInfoTemplet("当前未将“会议议程:”段落后的7行文字转换为3列7行的表格");

                        // The result JSON goes into data, the awarded score is added to the
                        // running total, and each message is copied into wrongInfo; every point
                        // below repeats these three steps.
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (var wrong in scorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常" + ex.Message);
                    }

                    //费分点1.2——
                    try
                    {
                        // Only the table width type is compared, not the width value, so tables of
                        // different widths can pass as long as they use the same width type as the
                        // answer.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint_1_2.setDescription("Word.docx中，表格应根据窗口自动调整列宽");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(3);
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_1_2.setWrongInfoTemplet("当前未根据窗口自动调整列宽");

                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (var wrong in scorePoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);
                    }

                    // 评分点2.1
                    try
                    {
                        // The delegate adds values["StyleName"] only when table 1 has a style
                        // whose name is not "Table Grid". A document with no table, no named style
                        // or the "Table Grid" style leaves values empty. EQUAL then compares the
                        // values built for the user copy with those built for the answer copy.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            string styleName = "";
                            Table table = Common.GetTable(ref doc, 1);
                            if (table != null)
                            {
                                TableStyle tableStyle = table.Descendants<TableStyle>().FirstOrDefault();
                                if (tableStyle != null && tableStyle.Val != null)
                                {
                                    // If the table has no tblStyle element, styleName stays empty
                                    // and the lookup below runs with an empty id.
                                    styleName = tableStyle.Val.ToString();
                                }
                                Style style = Common.GetStyleById(ref doc, styleName);

                                if (style != null && style.StyleName != null && style.StyleName.Val != null)
                                {
                                    // Any style name other than "Table Grid" counts as an applied
                                    // table format.
                                    if (style.StyleName.Val?.ToString() != "Table Grid")
                                    {
                                        values.Add("StyleName", true);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_1.setDescription("Word.docx中，应为表格套用一种表格格式");
                        scorePoint_2_1.setSolution("");
                        scorePoint_2_1.setTotalScore(3);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_2_1.setWrongInfoTemplet("当前表格未套用一种表格样式");

                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (var wrong in scorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }

                    // 评分点3.1
                    try
                    {
                        // Both document arguments are building_doc rather than the user and answer
                        // copies; CheckTableName does the work on whatever document it receives,
                        // and this point uses HASVALUES mode instead of EQUAL.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref building_doc, ref building_doc, CheckTableName, CheckPrs.Mode.HASVALUES))
                        {
                            Description = "Word.docx中，应将表格的内容保存到文档部件库，名称应为“会议议程”",
                            TotalScore = 3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格内容未保存至部件库，并命名为“会议议程”"
                        };

                        data.Add(scorePoint_3_1.getResult());
                        totalScore += scorePoint_3_1.getUserScore();
                        foreach (var wrong in scorePoint_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    //评分点3.2
                    try
                    {
                        // Same arrangement as point 3.1, with CheckCategory deciding whether
                        // gallery_val is set; worth 2 marks.
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref building_doc, ref building_doc, CheckCategory, CheckPrs.Mode.HASVALUES))
                        {
                            Description = "Word.docx中，文档部件库类别应为“表格”",
                            TotalScore = 2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文档部件库类别未设为“表格”"
                        };

                        data.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (var wrong in scorePoint_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    // 评分点4.1
                    try
                    {
                        // The delegate adds values["field"] only when the field-code text of the
                        // paragraph found by 年 matches one of two date-field shapes.
                        ScorePoint scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // 正则表达式来匹配所需的结构
                            string pattern = @"{(TIME|DATE|Time)\\@\""(YYYY|yyyy)[']*年[']*(MM|M|m)[']*月[']*(DD|D|d)[']*日[']*\""}";

                            // 第二种匹配域代码是已经根据要求修改后的，通过 CREATEDATE 域获取创建日期
                            string pattern_1 = @"{(CREATEDATE)\\@\""(YYYY|yyyy)年(MM|mm)月(DD|dd)日\""}";

                            // 获取文档中环抱”年“的段落的域代码
                            JObject GetPrs_users = GetPrs.GetParagraphStyleProperties(ref doc, "年", -1, new List<string> { "text_with_field_codes" }, Common.MatchMode.Text);
                            
                            // If the lookup returns no text_with_field_codes entry, values stays
                            // empty and the point compares an empty result.
                            if (GetPrs_users["text_with_field_codes"] != null)
                            {
                                string field_codes = GetPrs_users["text_with_field_codes"].ToString();

                                // 使用正则表达式匹配
                                Regex regex = new Regex(pattern);
                                Regex regex1 = new Regex(pattern_1);

                                // 使用正则表达式匹配两种域代码
                                if (regex.IsMatch(field_codes) || regex1.IsMatch(field_codes))
                                {
                                    // 如果匹配成功或者为修改后的域代码，表示域代码格式正确
                                    values.Add("field", true);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_4_1.setDescription("Word.docx中，文档末尾处的日期应根据邀请函生成日期而自动更新的格式，日期格式应为xxxx年xx月xx日");
                        scorePoint_4_1.setSolution("");
                        scorePoint_4_1.setTotalScore(2);
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_4_1.setWrongInfoTemplet("当前文档末尾日期格式错误");

                        data.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (var wrong in scorePoint_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }

                    // 评分点5.1
                    try
                    {
                        // Locates the 尊敬的 paragraph by its text and compares its first_field_codes
                        // value between the copies with EQUAL.
                        ScorePoint scorePoint_5_1 = new ScorePoint("5.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "尊敬的", 1, new List<string> { "first_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_5_1.setDescription("Word.docx中，“尊敬的”后面应插入姓名域，且数据源来自“通讯录”");
                        scorePoint_5_1.setSolution("");
                        scorePoint_5_1.setTotalScore(4);
                        scorePoint_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_5_1.setWrongInfoTemplet("当前未正确插入姓名域");

                        data.Add(scorePoint_5_1.getResult());
                        totalScore += scorePoint_5_1.getUserScore();
                        foreach (var wrong in scorePoint_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }

                    //评分点5.2
                    try
                    {

                        // Unlike the delegates in 2.1 and 4.1, this one replaces values with the
                        // paragraph's last_field_codes lookup instead of adding flags.
                        ScorePoint scorePoint_5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            //答案和用户都存在所有的结果集，直接对用户的对应项检查
                            values = GetPrs.GetParagraphStyleProperties(ref doc, "尊敬的", 1, new List<string> { "last_field_codes" }, Common.MatchMode.Text);
                            if (values["last_field_codes"] != null)
                            {
                                // Two IF fields give the same result: testing for 男 with (先生)
                                // first, or testing for 女 with the branches swapped. Either form
                                // is rewritten to the male-first text so that both copies can
                                // compare equal. For example, a value containing "{ IF {
                                // MERGEFIELD 性别 } = 女 （女士） （先生） }" becomes "{ IF { MERGEFIELD 性别 }
                                // = 男 （先生） （女士） }". Because the test uses Contains, any
                                // surrounding text is dropped by the rewrite, while values
                                // matching neither form stay as read.
                                if (values["last_field_codes"].ToString().Contains("{ IF { MERGEFIELD 性别 } = 男 （先生） （女士） }") ||
                                    values["last_field_codes"].ToString().Contains("{ IF { MERGEFIELD 性别 } = 女 （女士） （先生） }"))
                                {
                                    values["last_field_codes"] = "{ IF { MERGEFIELD 性别 } = 男 （先生） （女士） }";
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint_5_2.setDescription("Word.docx中，姓名域后面应存在“性别”规则：如果性别是男，则显示（先生），否则显示（女士）");
                        scorePoint_5_2.setSolution("");
                        scorePoint_5_2.setTotalScore(4);
                        scorePoint_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_5_2.setWrongInfoTemplet("当前姓名域后“性别”规则设置错误");

                        data.Add(scorePoint_5_2.getResult());
                        totalScore += scorePoint_5_2.getUserScore();
                        foreach (var wrong in scorePoint_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }
                    // The answer copy is closed inside the user copy's block, so documents close
                    // in the reverse order of opening.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // The invitation file is opened whether or not the first pair opened, and its open
            // failures also go to openDocErrors.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    //评分点6.1
                    try
                    {
                        // Compares the Pages value from the file's extended properties, which is a
                        // stored count rather than one worked out here.
                        ScorePoint scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckExtendedProperties(ref user_doc_2, ref answer_doc_2, new List<string> { "Pages" }, CheckPrs.Mode.EQUAL));
                        scorePoint_6_1.setDescription("Word-邀请函.docx中，应存在12页独立的邀请函，有空白页应删除");
                        scorePoint_6_1.setSolution("");
                        scorePoint_6_1.setTotalScore(3);
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The template carries a {userValue} placeholder for the user's page
                        // count.
                        scorePoint_6_1.setWrongInfoTemplet("当前邀请函页数为{userValue}页");

                        data.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (var wrong in scorePoint_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }

                    //评分点7.1——
                    try
                    {
                        // The paragraph is located by the traditional-script text 邀請函, and its
                        // lang_eastAsia value is compared with the answer copy's.
                        ScorePoint scorePoint_7_1 = new ScorePoint("7.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc_2, ref answer_doc_2, "邀請函", 1, new List<string> { "lang_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint_7_1.setDescription("Word-邀请函.docx中，应将所有内容全部转换为繁体");
                        scorePoint_7_1.setSolution("");
                        scorePoint_7_1.setTotalScore(3);
                        scorePoint_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint_7_1.setWrongInfoTemplet("当前未将邀请函文字内容设置为繁体中文格式");

                        data.Add(scorePoint_7_1.getResult());
                        totalScore += scorePoint_7_1.getUserScore();
                        foreach (var wrong in scorePoint_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }

                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Count, Score and
            // Style are always added. Count is the number of points that produced a result: 10
            // when every point ran without throwing, fewer when a file failed to open or a point
            // threw. The TotalScore values of the ten points add up to 30.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

        /// <summary>
        /// Builds the building-blocks template path under the roaming application data folder and
        /// opens that file read-only only when it exists and is not empty; otherwise building_doc
        /// is not opened and values is left empty. When the file is open, the glossary part of doc
        /// is scanned, and values["name"] is set at the first DocPart named 会议议程. A doc without a
        /// glossary part sets nothing. building_doc is closed and set back to null so that the next
        /// delegate starts from null.
        /// </summary>
        void CheckTableName(ref WordprocessingDocument doc, ref JObject values)
        {
            string building_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            building_path += @"\Microsoft\Document Building Blocks\2052\16\Building Blocks.dotx";
            // 检查文件是否存在
            if (File.Exists(building_path))
            {
                // 获取文件信息
                FileInfo fi = new FileInfo(building_path);
                // 检查文件大小是否为零字节
                if (fi.Length != 0)
                    building_doc = WordprocessingDocument.Open(building_path, false);
                if (building_doc != null)
                {
                    if (doc.MainDocumentPart.GlossaryDocumentPart != null)
                    {
                        foreach (DocPart part in doc.MainDocumentPart.GlossaryDocumentPart.GlossaryDocument.Descendants<DocPart>())
                        {
                            // The null-conditional chain skips parts that lack properties, a name
                            // element or a value instead of throwing.
                            string name = part?.DocPartProperties?.DocPartName?.Val?.ToString();
                            if (name != null && name == "会议议程")
                            {
                                values.Add("name", true);
                                break;
                            }
                        }
                    }
                    // 关闭文档
                    building_doc.Close();
                    building_doc = null;
                }
            }
        }

        /// <summary>
        /// Uses the same file check as CheckTableName. It keeps the first DocPart named 会议议程 and
        /// sets values["gallery_val"] only if that part's category gallery text contains "tbls". An
        /// entry with no category or gallery, or no matching entry at all, leaves values empty.
        /// </summary>
        void CheckCategory(ref WordprocessingDocument doc, ref JObject values)
        {
            string building_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            building_path += @"\Microsoft\Document Building Blocks\2052\16\Building Blocks.dotx";
            // 检查文件是否存在
            if (File.Exists(building_path))
            {
                // 获取文件信息
                FileInfo fi = new FileInfo(building_path);
                // 检查文件大小是否为零字节
                if (fi.Length != 0)
                    building_doc = WordprocessingDocument.Open(building_path, false);
                if (building_doc != null)
                {
                    DocPart docpart = null;
                    if (doc.MainDocumentPart.GlossaryDocumentPart != null)
                    {
                        foreach (DocPart part in doc.MainDocumentPart.GlossaryDocumentPart.GlossaryDocument.Descendants<DocPart>())
                        {
                            if (part?.DocPartProperties?.DocPartName?.Val?.ToString() == "会议议程")
                            {
                                docpart = part;
                                break;
                            }
                        }
                    }
                    // The gallery test is a substring match on the value's text.
                    if (docpart != null && docpart.DocPartProperties.Category != null &&
                    docpart.DocPartProperties.Category.Gallery != null && docpart.DocPartProperties.Category.Gallery.Val.ToString().Contains("tbls"))
                    {
                        // 如果在文档部件库中找到了名为“会议议程”的模板，并且其类型为表格
                        // 则认为符合要求
                        values.Add("gallery_val", true);
                    }
                    // 关闭文档
                    building_doc.Close();
                    building_doc = null;
                }
            }
        }
    }
}
