/*
 * Grades three practice Word documents by opening each submitted document next to its answer
 * document and scoring fourteen points into one JSON result. Each point asks CheckPrs for a
 * per-paragraph check, wraps the outcome in a ScorePoint with a description, a score and a message
 * template, and may rewrite that template when a paragraph's data came back empty. Each point then
 * adds its result, its score and its messages to fields on the instance. Every document pair is
 * opened, checked and closed in its own block, so a failure to open one pair only skips that
 * pair's points. Check finally packs the collected arrays and the summed score into the object it
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Path = System.IO.Path;
using File = System.IO.File;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for one question; Check is its only entry point that does work, and
    /// it fills the fields below as it runs.
    /// </summary>
    class question_154577
    {
        /// <summary>
        /// Running sum of the user scores, added to after every score point that finishes without
        /// an exception.
        /// </summary>
        double totalScore = 0; //初始化评分标准分

        /// <summary>
        /// Object returned by Check, built only after all three document blocks have run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One getResult entry per score point that completed; its length becomes "Count" in the
        /// result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so errors from opening any of the six documents
        /// land in this one array.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages shown to the user: the wrong-info lines from each ScorePoint plus an "异常" line
        /// for each point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// User, source and answer names for a group are the same file name; Common.Open pairs each
        /// name with the user or answer path given to Check.
        /// </summary>
        const string user_file = @"WPS文字1.docx";
        const string source_file = @"WPS文字1.docx";
        const string answer_file = @"WPS文字1.docx";
        const string user_file_2 = @"WPS文字2.docx";
        const string answer_file_2 = @"WPS文字2.docx";
        const string user_file_3 = @"WPS文字3.docx";
        const string source_file_3 = @"WPS文字3.docx";
        const string answer_file_3 = @"WPS文字3.docx";

        /// <summary>
        /// Handles are filled by Common.Open through ref and released through Common.Close; Check
        /// opens and uses only the user and answer handles.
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
        
        #region 可用性检测
        /// <summary>
        /// Returns a fixed "available" string and checks nothing about the documents.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        #endregion

        #region 题目评分
        /// <summary>
        /// Runs three independent blocks for WPS文字1, 2 and 3 in that order, each nesting the
        /// answer-document open inside the user-document open, then builds the result; Check
        /// appends to the shared arrays and to totalScore without clearing them first.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 文档路径
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))    // 打开用户文档
            {
                // Only reached when the user document opened, so the points of this group need
                // both documents; if this open fails, the user document is still closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))     // 打开答案文档
                {

                    // Each score point sits in its own try so that an exception in one point only
                    // drops that point, and the later points of the same document still run.
                    try
                    {
                        // Keys are the eight red-text paragraph texts this group checks, each
                        // mapped to 1; the same literal list is rebuilt in every point of groups 1
                        // and 2.
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 1.1 passes the two line-based spacing names to the paragraph check
                        // with MatchMode.Text and Mode.EQUAL against the answer document.
                        var scorePoint = new ScorePoint("1.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, 
                                ref answer_doc, 
                                countValues, 
                                new List<string>{"spacing_beforeLines", "spacing_afterLines"}, 
                                Common.MatchMode.Text, 
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            // TotalScore values in this file add up to 100: group 1 gives
                            // 6+6+8+6+6 = 32, group 2 gives 8+8+8+8+8+6+8+6 = 60, and group 3
                            // gives 8.
                            Description = "WPS文字1.docx中红色文字内容段前、段后间距应设置为0.5行",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的段前、段后间距未设置为0.5行"
                        };
                        // Looks for the first user-data entry whose value is an empty JObject and,
                        // if one exists, swaps the general template for a "not modified" message
                        // that names that entry's key.
                        foreach (var item in scorePoint.getUserData())
                        {
                            // ToObject<JObject>() throws when the value is not a JSON object; the
                            // catch below then records the whole point as an exception, with no
                            // result and no score.
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                // The key is joined into the text directly, so this message holds
                                // one fixed name instead of a {key} placeholder; for example an
                                // empty entry under "柏林" gives "当前红色文字内容“柏林”的段前间距或段后间距未修改".
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的段前间距或段后间距未修改");
                                break;
                            }
                        }
                        // The template swap above comes before getResult and getWrongInfo are
                        // read, so those calls run after it.
                        data.Add(scorePoint.getResult());
                        // Only the user score is added here; the point's TotalScore is not added
                        // to totalScore.
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        // The point number in the message tells which check failed, since a failed
                        // point adds nothing to data and so lowers "Count".
                        wrongInfo.Add($"评分点1.1异常!({e.Message})");
                    }

                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 1.2 checks the line value together with its line rule, and uses
                        // the same empty-entry rewrite as 1.1 with a line-spacing message.
                        var scorePoint = new ScorePoint("1.2",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, 
                                ref answer_doc, 
                                countValues, 
                                new List<string> { "spacing_line", "spacing_lineRule" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字1.docx中红色文字内容行距固定值应设置为18磅",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的行距未设置固定值为18磅"
                        };
                        // Same empty-entry rule as in point 1.1: the first empty JObject found
                        // stops the loop, so at most one key is named.
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的行距未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.2异常!({e.Message})");
                    }

                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 1.3 checks the single snapToGrid value and has no empty-entry
                        // rewrite, so the template set in the initializer is the only message
                        // source.
                        var scorePoint = new ScorePoint("1.3",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, 
                                ref answer_doc, 
                                countValues, 
                                new List<string> { "snapToGrid_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字1.docx中红色文字内容应设置取消相对于文档网格对齐",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”未取消相对于文档网格对齐"
                        };
                        // With no rewrite loop, an empty user entry here leaves the initializer
                        // template in place.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.3异常!({e.Message})");
                    }

                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 1.4 checks keepNext alone and, like 1.3, keeps its template
                        // without an empty-entry rewrite.
                        var scorePoint = new ScorePoint("1.4",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, 
                                ref answer_doc, 
                                countValues, 
                                new List<string> { "keepNext" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字1.docx中红色文字内容应设置与下段同页",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”未设置与下段同页"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.4异常!({e.Message})");
                    }

                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 1.5 checks the outline level value and rewrites the template to
                        // "大纲级别未修改" for the first empty entry.
                        var scorePoint = new ScorePoint("1.5",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, 
                                ref answer_doc, 
                                countValues, 
                                new List<string> { "outlineLvl_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字1.docx中红色文字内容大纲级别应设置为1级",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的大纲级别未设置为1级"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的大纲级别未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.5异常!({e.Message})");
                    }

                    // The answer document is closed inside the branch that opened it, and before
                    // the user document, so every handle that was opened is closed once.
                    Common.Close(ref answer_doc);
                }
                // Runs whether or not the answer document opened, which closes the user document
                // even when the group's points were skipped.
                Common.Close(ref user_doc);
            }

            // Group 2 opens WPS文字2 from the same user and answer paths; it runs even when group 1
            // could not be opened.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, true))    // 打开用户文档
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))     // 打开答案文档
                {
                    // 边框设置
                    try
                    {
                        // Same eight texts as group 1, now looked up in WPS文字2.
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.1 checks the bottom and left border style values together; an
                        // empty entry means no paragraph border data and gives the "未添加边框"
                        // message.
                        var scorePoint = new ScorePoint("2.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_bottom_val", "pBdr_left_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容应添加边框且边框类型为方框",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”添加的边框类型不是方框"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”未添加边框");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.1异常!({e.Message})");
                    }

                    // 边框设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.2 lists both the theme color and the plain color of the bottom
                        // and left borders, so all four values are compared under Mode.EQUAL.
                        var scorePoint = new ScorePoint("2.2",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_bottom_themeColor", "pBdr_left_themeColor", "pBdr_bottom_color", "pBdr_left_color" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            // The description names the theme color the task asks for; the check
                            // itself only compares the listed property values with the answer
                            // document.
                            Description = "WPS文字2.docx中红色文字内容的边框颜色应设置为暗板岩蓝，文本2",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的边框颜色未设置为“暗板岩蓝，文本2”"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的边框颜色未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.2异常!({e.Message})");
                    }
                    // 边框设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.3 checks the left border size alone, and 2.4 checks the bottom
                        // size alone, so each can score on its own.
                        var scorePoint = new ScorePoint("2.3",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_left_sz" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容的边框左框线宽度应为4.5磅",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的边框左框线宽度未设置为“4.5磅”"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的边框左框线宽度未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.3异常!({e.Message})");
                    }
                    // 边框设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.4 uses the bottom border's size value; its rewrite message names
                        // the bottom line width.
                        var scorePoint = new ScorePoint("2.4",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_bottom_sz" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容的边框下框线宽度应为1磅",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的边框下框线宽度未设置为“1磅”"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的边框下框线宽度未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.4异常!({e.Message})");
                    }
                    // 边框设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.5 checks the bottom and left border spacing values together,
                        // both against the answer document.
                        var scorePoint = new ScorePoint("2.5",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_bottom_space", "pBdr_left_space" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容的下、左边框线距正文的磅值应为0",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的下、左边框线距正文的磅值未设置为“0”"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的边框下、左框线距正文的磅值未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.5异常!({e.Message})");
                    }
                     // 边框设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.6 compares the top and right border values with the answer; its
                        // rewrite message for an empty entry is the same text as the template,
                        // with the key filled in.
                        var scorePoint = new ScorePoint("2.6",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "pBdr_top_val", "pBdr_right_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容的边框框线应取消上方和右侧框线",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的边框框线未取消上方和右侧框线"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的边框框线未取消上方和右侧框线");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.6异常!({e.Message})");
                    }
                    // 底纹设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.7 gives CheckPrs a custom reader instead of property names;
                        // CheckPrs calls it with a document and a JObject that the reader fills
                        // with true or false per paragraph, and compares the results with
                        // Mode.EQUAL.
                        var scorePoint = new ScorePoint("2.7",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc_2,
                                ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Search texts for the shading check; the same eight red-text
                                    // names as the countValues lists of group 2.
                                    var texts = new List<string>
                                    {
                                        "柏林",
                                        "法兰克福",
                                        "波恩",
                                        "海德堡",
                                        "德累斯顿",
                                        "魏玛",
                                        "慕尼黑",
                                        "波斯坦"
                                    };
                                    // Elements<Paragraph>() returns only direct children of the
                                    // body, so paragraphs inside tables or other containers are
                                    // not searched.
                                    var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                    foreach (var text in texts)
                                    {
                                        // Takes the first body paragraph whose text contains the
                                        // search text; when none matches, nothing is written for
                                        // that text.
                                        var targetParagraph =
                                            paragraphs.Where(p => p.InnerText.Contains(text)).FirstOrDefault();
                                        if (targetParagraph != null)
                                        {
                                            // Reads the shading fill, theme fill and theme fill
                                            // tint through null-conditional steps, so a missing
                                            // pPr or shd gives null instead of throwing.
                                            var fillValue = targetParagraph.ParagraphProperties?.Shading?.Fill?.ToString();
                                            var themeFillValue = targetParagraph.ParagraphProperties?.Shading?.ThemeFill?.ToString();
                                            var themeFillTintValue = targetParagraph.ParagraphProperties?.Shading?.ThemeFillTint?.ToString();
                                            // All three attributes must be present for a true
                                            // result; if any of them is missing, the paragraph is
                                            // marked false below.
                                            if (fillValue != null && themeFillTintValue != null && themeFillValue != null)
                                            {
                                                // Accepts either of two fill hex values and either
                                                // of two tint values, and requires the accent1 theme
                                                // fill; for example fill "DBE5F1" with tint "33" and
                                                // theme "accent1" passes.
                                                if ((fillValue == "DCE6F2" || fillValue == "DBE5F1") && (themeFillTintValue == "32" || themeFillTintValue == "33") && themeFillValue == "accent1")
                                                {
                                                    values[targetParagraph.InnerText] = true;
                                                }
                                            }
                                            else
                                            {
                                                // The key is the paragraph's full InnerText, not the
                                                // search text, so a paragraph that holds more than
                                                // the name is stored under its whole text.
                                                values[targetParagraph.InnerText] = false;
                                            }
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容应添加底纹且底纹填充颜色为钢蓝，着色1，浅色80%",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”未添加填充颜色为“钢蓝，着色1，浅色80%”的底纹"
                        };
                        // Because the reader stores booleans rather than objects, this loop tests
                        // for the string "False" instead of an empty JObject.
                        foreach (var item in scorePoint.getUserData())
                        {
                            // A JSON false value turns into "False" with ToString, which is the
                            // case the reader writes when a shading attribute is missing.
                            if (item.Value.ToString() == "False")
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”未添加底纹");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.7异常!({e.Message})");
                    }

                    // 底纹设置
                    try
                    {
                        var countValues = new JObject {
                            { "柏林", 1 },
                            { "法兰克福", 1 },
                            { "波恩", 1 },
                            { "海德堡", 1 },
                            { "德累斯顿", 1 },
                            { "魏玛", 1 },
                            { "慕尼黑", 1 },
                            { "波斯坦", 1 }
                        };
                        // Point 2.8 checks the shading pattern value alone against the answer
                        // document.
                        var scorePoint = new ScorePoint("2.8",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_2, 
                                ref answer_doc_2, 
                                countValues, 
                                new List<string> { "shd_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字2.docx中红色文字内容的底纹图案样式应设置为5%",
                            TotalScore = 6d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前红色文字内容“{key}”的底纹图案样式未设置为“5%”"
                        };
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前红色文字内容“" + key + "”的底纹图案样式未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2.8异常!({e.Message})");
                    }
                  
                    // Closes group 2's answer document before its user document, in the same order
                    // as group 1.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // Group 3 checks WPS文字3 and has a single score point, worth 8.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, true))    // 打开用户文档
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors, false))     // 打开答案文档
                {
                    try
                    {
                        // Group 3 uses its own seven texts; each key is a full line of the
                        // document, label and value together.
                        var countValues = new JObject {
                            { "中文名：牡丹",1 },
                            { "拉丁学名：Paeonia suffruticosa Andrews", 1 },
                            { "英文名称：Peony", 1 },
                            { "目：虎耳草目", 1 },
                            { "科：芍药科",1 },
                            { "属：芍药属",1 },
                            { "种：牡丹",1 }
                        };
                        // Point 3.1 compares the numbering level text value, which holds the
                        // bullet symbol, with the answer document.
                        var scorePoint = new ScorePoint("3.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc_3, 
                                ref answer_doc_3, 
                                countValues, 
                                new List<string> { "lvlText_val" }, 
                                Common.MatchMode.Text,
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = "WPS文字3.docx中第1页的红色文本应添加自定义项目符号，且项目符号为&",
                            TotalScore = 8d,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第1页的红色文本“{key}”添加的项目符号与题目要求不符"
                        };
                        // The first empty entry replaces the template with "未添加自定义项目符号" for that
                        // line.
                        foreach (var item in scorePoint.getUserData())
                        {
                            if (!item.Value.ToObject<JObject>().HasValues)
                            {
                                string key = item.Key.ToString();
                                scorePoint.setWrongInfoTemplet("当前第1页的红色文本“" + key + "”未添加自定义项目符号");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3.1异常!({e.Message})");
                    }

                    // Closing follows the same nesting as the other groups: answer first, then
                    // user.
                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }


            // The data, OpenDocErrors and WrongInfo keys appear only when their arrays hold
            // something, so a run where nothing opened has none of them.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // "Count" is the number of points that finished without an exception; 14 when every
            // point ran, 0 when no document pair opened.
            result.Add("Count", data.Count);
            // "Score" is the plain sum of user scores; with every point passed it would be the
            // TotalScore sum of 100.
            result.Add("Score", totalScore);
            // "Style" is always the constant "Table", set whatever happened above.
            result.Add("Style", "Table");
            // The same JObject field is returned, so any earlier Check call on this instance would
            // already have added these keys.
            return result;
        }
        #endregion
    }
}
