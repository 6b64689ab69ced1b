/*
 * Grades a Word document on table and figure captions and on cross-references to them, by
 * comparing it with an answer document and returning a JSON verdict. Check opens the user file
 * and, only if that succeeds, the answer file. It then runs seven score points in a fixed order,
 * each in its own try block, so a point that throws records its message and the others still run.
 * Each point builds a ScorePoint from a CheckPrs comparison, appends its result to data, adds its
 * user score to totalScore and copies its wrong-info lines. The answer document is closed before
 * the user document, and the JSON is assembled last.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static Newtonsoft.Json.Linq.JObject;

namespace Word.Questions
{
    /// <summary>
    /// Keeps the grading state of Check in instance fields, which Check fills while scoring and
    /// copies into result at its end.
    /// </summary>
    class question_149439
    {
        /// <summary>
        /// JSON object that Check returns; keys are added to it only after all score points have
        /// run.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One entry per score point that reached data.Add, in block order from 1.1 to 1.7; its
        /// length is reported as "Count".
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for either document; they are reported under
        /// "OpenDocErrors" only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects both the wrong-info lines of each ScorePoint and the exception messages of
        /// score points that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of the user scores; the configured totals of the seven points add up to
        /// 16+10+16+10+16+16+16 = 100.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// The same entry name is passed to OpenDoc for both the user path and the answer path.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string answer_file = "Word.docx";
        private WordprocessingDocument user_doc = null;    //docx文件
        private WordprocessingDocument answer_doc = null;    //doc文件

        /// <summary>
        /// Returns a constant status string that does not depend on any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Reads only the user and answer paths. It returns the assembled JSON even when a document
        /// fails to open, in which case no point runs and Score is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            foreach (string errorMessage in Common.OpenDoc(user_file_path, user_file, ref this.user_doc))
            {
                this.openDocErrors.Add(errorMessage);
            }

            // The answer document is opened only when the user document opened, so a user file
            // that fails to open means the answer file is never touched.
            if (this.user_doc != null)
            {
                foreach (string errorMessage in Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc))
                {
                    this.openDocErrors.Add(errorMessage);
                }

                // Every score point needs both documents. If the answer file fails to open, no
                // point runs, and the user document is still closed below.
                if (this.answer_doc != null)
                {

                    /* -------------评分点:0004 Word.docx中，在两个表格下方插入样式为“表1，表2…...”的题注  -------------enter*/
                    try
                    {
                        // 翻译服务企业数量消长统计（2000-2013年）、翻译服务企业的省市区分布（截至2013年底）
                        JObject paras = new JObject() { { "翻译服务企业数量消长统计（2000-2013年）", -1 }, { "翻译服务企业的省市区分布（截至2013年底）", -1 } };
                        // The lambda receives a document and sets values to the field codes of the
                        // two table caption paragraphs, found by their text. Because both
                        // documents are passed to CheckCustomProperties, the user values and the
                        // answer values are built the same way and are then compared in EQUAL
                        // mode.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => // 检查两个表格下面的题注是否设置为表1、表2
                        {
                            // Replaces values wholesale with the GetPrs output instead of adding
                            // to it; paras is captured from the enclosing block.
                            values = GetPrs.GetParagraphsAllFieldCodes(ref doc, paras);
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，在两个表格下方插入样式为“表1，表2…...”的题注");
                        scorePoint.setSolution(@"");
                        // Full marks for this point; the amount added to totalScore comes from
                        // getUserScore, not from this total.
                        scorePoint.setTotalScore(16);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前两个表格下方的题注未修改成样式为“表1，表2…...”并可以自动编号的题注");
                        // The order of the blocks fixes each point's position in the data array of
                        // the output.
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        // A point that throws adds no score. The message carries the point id and
                        // the exception text, so the failing point can be identified.
                        this.wrongInfo.Add("评分点" + "1.1" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0004  -------------leave*/


                    /* -------------评分点:0005 Word.docx中，应将表格下面的题注对齐方式设置为居中对齐  -------------enter*/
                    try
                    {
                        // 翻译服务企业数量消长统计（2000-2013年）、翻译服务企业的省市区分布（截至2013年底）
                        JObject paras = new JObject() { { "翻译服务企业数量消长统计（2000-2013年）", -1 }, { "翻译服务企业的省市区分布（截至2013年底）", -1 } };
                        // Compares only the jc_val paragraph property of the two table caption
                        // paragraphs, matched by text, between the user and answer documents.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，应将表格下面的题注对齐方式设置为居中对齐");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(10);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前未将两个表格下面的题注的对齐方式设置为居中对齐");
                        // Replaces the generic template with a message that names a caption. Both
                        // branches break, so only the first entry of the user data decides the
                        // wording.
                        foreach (KeyValuePair<string, JToken> pair in scorePoint.getUserData())
                        {
                            // JToken.ToString gives "{}" for an empty JObject, meaning no
                            // alignment property was read for this caption; any other value means
                            // one was read but may not equal the answer's.
                            if (((object)pair.Value).ToString() == "{}")
                            {
                                scorePoint.setWrongInfoTemplet(@"当前题注“" + pair.Key + "”对齐方式未修改");
                                break;
                            }
                            else
                            {
                                scorePoint.setWrongInfoTemplet(@"当前题注“" + pair.Key + "”对齐方式未设置为居中对齐");
                                break;
                            }
                        }
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.2" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0005  -------------leave*/


                    /* -------------评分点:0006 Word.docx中，在三张图下方插入样式为“图1，图2…...”的题注  -------------enter*/
                    try
                    {
                        // 不同地区企业资质认证状况、使用频率最高的译入语种分布、翻译服务企业兼职人员状况
                        JObject paras = new JObject() { { "不同地区企业资质认证状况", -1 }, { "使用频率最高的译入语种分布", -1 }, { "翻译服务企业兼职人员状况", -1 } };
                        // Same field-code comparison as point 1.1, applied to the three figure
                        // caption paragraphs.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => // 检查三张图下面的题注是否设置为图1、图2、图3
                        {
                            values = GetPrs.GetParagraphsAllFieldCodes(ref doc, paras);
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，在三张图下方插入样式为“图1，图2…...”的题注");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(16);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前三张图下方的题注未修改成样式为“图1，图2…...”并可以自动编号的题注");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.3" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0006  -------------leave*/


                    /* -------------评分点:0007 Word.docx中，将三张图下面的题注对齐方式设为居中对齐  -------------enter*/
                    try
                    {
                        // 不同地区企业资质认证状况、使用频率最高的译入语种分布、翻译服务企业兼职人员状况
                        JObject paras = new JObject() { { "不同地区企业资质认证状况", -1 }, { "使用频率最高的译入语种分布", -1 }, { "翻译服务企业兼职人员状况", -1 } };
                        // Same jc_val comparison as point 1.2, over the three figure captions; the
                        // loop below picks the message in the same way, from the first user-data
                        // entry.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，将三张图下面的题注对齐方式设为居中对齐");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(10);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前未将三张图下面的题注的对齐方式设置为居中对齐");
                        foreach (KeyValuePair<string, JToken> pair in scorePoint.getUserData())
                        {
                            if (((object)pair.Value).ToString() == "{}")
                            {
                                scorePoint.setWrongInfoTemplet(@"当前题注“" + pair.Key + "”对齐方式未修改");
                                break;
                            }
                            else
                            {
                                scorePoint.setWrongInfoTemplet(@"当前题注“" + pair.Key + "”对齐方式未设置为居中对齐");
                                break;
                            }
                        }
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.4" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0007  -------------leave*/


                    /* -------------评分点:0008 Word.docx中，如“表1、...”黄色突出显示内容设置交叉引用类型为表  -------------enter*/
                    try
                    {
                        // Keys are the body paragraphs that hold the highlighted table references;
                        // the number each key maps to is passed unchanged to GetPrs.
                        JObject paras = new JObject() { { "从5287家翻译服务企业的省市区分布状况来看，北京、上海、广东、江苏、湖北等五个省市区集中了约70%的企业", 1 }, { "我国翻译服务企业在2000-2013年的14年间始终呈现逐年增长的趋势", 1 } };
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => // 检查"表1、..."黄色突出显示内容的交叉引用类型
                        {
                            // Here values holds the field results of each paragraph, that is the
                            // text the reference fields display, such as "表1".
                            values = GetPrs.GetParagraphsAllFieldResult(ref doc, paras);
                            // The pattern [^0-9]* matches from the start of the string up to the
                            // first digit, so the number is dropped and only the label text is
                            // compared.
                            Regex regex = new Regex(@"[^0-9]*");  //通过正则表达式取出编号前的标签文字
                            foreach (var item in values)
                            {
                                // Worked example: a field result "表1" becomes "表", so a table
                                // reference passes whatever number it shows, as long as its label
                                // matches the answer's.
                                string result = regex.Match(((object)item.Value).ToString()).Value;
                                values[item.Key] = result;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，如“表1、...”黄色突出显示内容设置交叉引用类型为表");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(16);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前黄色突出显示内容“表1”、“表2”未设置交叉引用，或者交叉引用的类型未设置为“表”");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.5" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0008  -------------leave*/


                    /* -------------评分点:0009 Word.docx中，如“图1、...”黄色突出显示内容设置交叉引用类型为图  -------------enter*/
                    try
                    {
                        // Same label-only check as point 1.5, for the three paragraphs that hold
                        // the highlighted figure references.
                        JObject paras = new JObject() { { "与此同时，为进一步观察翻译服务企业在企业资质认证方面的地区差异", 1 }, { "在翻译服务业务所涉及语种的调查中，使用频率最高的译入语种（目标语言）是英语，其次是简体中文", 1 }, { "以上统计分析可参见", 1 } };
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => // 检查"图1、..."黄色突出显示内容的交叉引用类型
                        {
                            values = GetPrs.GetParagraphsAllFieldResult(ref doc, paras);
                            Regex regex = new Regex(@"[^0-9]*");  //通过正则表达式取出编号前的标签文字
                            foreach (var item in values)
                            {
                                string result = regex.Match(((object)item.Value).ToString()).Value;
                                values[item.Key] = result;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，如“图1、...”黄色突出显示内容设置交叉引用类型为图");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(16);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前黄色突出显示内容“图1”、“图2”、“图3”未设置交叉引用，或者交叉引用的类型未设置为“图”");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.6" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0009  -------------leave*/


                    /* -------------评分点:0010 Word.docx中，将黄色突出显示内容设置引用内容为只有标签和编号  -------------enter*/
                    try
                    {
                        // The five reference paragraphs from points 1.5 and 1.6 are checked
                        // together in this point.
                        JObject paras = new JObject() { { "我国翻译服务企业在2000-2013年的14年间始终呈现逐年增长的趋势", 1 }, { "与此同时，为进一步观察翻译服务企业在企业资质认证方面的地区差异", 1 }, { "从5287家翻译服务企业的省市区分布状况来看，北京、上海、广东、江苏、湖北等五个省市区集中了约70%的企业", 1 }, { "在翻译服务业务所涉及语种的调查中，使用频率最高的译入语种（目标语言）是英语，其次是简体中文", 1 }, { "以上统计分析可参见", 1 } };
                        // Unlike 1.5 and 1.6, no digit stripping is applied, so whatever
                        // CheckParagraphsAllFieldResult reads is compared as it is, number
                        // included.
                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription(@"Word.docx中，将黄色突出显示内容设置引用内容为只有标签和编号");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(16);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(@"当前黄色突出显示内容未设置交叉引用，或者交叉引用的内容未设置正确”");
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点" + "1.7" + "异常!(" + e.Message + ")");
                    }
                    /* -------------评分点:0010  -------------leave*/

                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed last, after the answer document, whether or not any
                // score point ran.
                user_doc.Close(); user_doc = null;
            }

            // "data" is added only when at least one point completed, while Count and Score are
            // always present.
            if (this.data.HasValues)
            {
                result.Add("data", this.data);
            }
            if (this.openDocErrors.Any())
            {
                result.Add("OpenDocErrors", this.openDocErrors);
            }
            if (this.wrongInfo.Any())
            {
                result.Add("WrongInfo", this.wrongInfo);
            }
            // Count is the number of completed points: for example 7 when none threw, and 5 when
            // two threw.
            result.Add("Count", this.data.Count);
            result.Add("Score", totalScore);
            // A constant tag written into every result.
            result.Add("Style", "Table");
            return result;
        }
    }
}
