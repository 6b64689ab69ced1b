/*
 * Grades one presentation against an answer presentation by checking six animation properties of
 * one shape on slide 2, and returns the outcome as a JSON object. Check opens the user document
 * first and opens the answer document only if the first one opened. Each scoring step passes both
 * documents to CheckPrs.CheckShapeAnimationsInSlideR and wraps the result in a ScorePoint. Every
 * completed ScorePoint adds its result, its user score and its wrong-info messages to the shared
 * fields data, totalScore and wrongInfo. After both documents are closed, those fields are
 * gathered into the returned results object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The accumulator fields start empty when an instance is constructed, and Check fills them
    /// without clearing them first.
    /// </summary>
    class question_154628
    {
        /// <summary>
        /// Running sum of getUserScore over the score points that finished without an exception;
        /// with maximums of 15, 15, 15, 15, 20 and 20, the highest reachable total is 100.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Passed to Common.OpenDoc together with the path; this constant and answer_file hold the
        /// same file name.
        /// </summary>
        private const string user_file = "WPS演示.pptx";
        private const string answer_file = "WPS演示.pptx";
        /// <summary>
        /// Set through ref by Common.OpenDoc; it stays null when opening fails, which is the case
        /// the null checks in Check test for.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;
        /// <summary>
        /// Output object, filled only at the end of Check from the three arrays and totalScore.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point that completed, so its count becomes the Count
        /// value in the output.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects messages from both OpenDoc calls; they are copied into wrongInfo only after all
        /// scoring messages, so they appear last.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the wrong-info messages from score points, plus one "异常" entry for each score
        /// point that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed status string and does not look at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        //////////////////////////////////////          Main          /////////////////////////////////////////
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开文档
            List<string> openErrors = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // Errors are collected before the null test, so they reach the output even when the
            // document failed to open.
            foreach (string error in openErrors)
                openDocErrors.Add(error);

            // If the user document fails to open, the answer document is never opened and no score
            // point runs, which gives Score 0 and Count 0.
            if (user_doc != null)
            {

                //打开文档
                openErrors = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (string error in openErrors)
                    openDocErrors.Add(error);

                // All six score points use the same target: slide 2, a shape whose name contains
                // "内容", counts of 1 and index 1. Only the list of compared keys differs from point
                // to point.
                if (answer_doc != null)
                {
                    //评分点：“与植物有关的成语”的进入动画效果，应为“飞入”
                    try
                    {
                        // The key list names the values that are compared between the user and
                        // answer documents with CheckMode.Equal. This point compares three keys.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc,    ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { "1_set_to_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, //通过analysis.deal.evaluation收集信息
                             CheckPrs.CheckMode.Equal
                             ));
                        sp1_1.setDescription("WPS演示.pptx中，第2张幻灯片中文字“与植物有关的成语”应设置“进入”时为“飞入”的动画效果");
                        sp1_1.setSolution("");
                        // Points 1.1 to 1.4 are worth 15 each, and points 1.5 and 1.6 are worth 20
                        // each.
                        sp1_1.setTotalScore(15);
                        sp1_1.setWrongInfoTemplet("当前第2张幻灯片中文字“与植物有关的成语”未设置“飞入”动画效果");
                        // All six points set this same marking mode.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getUserData is read after the default template is set, so the template
                        // can then be replaced based on the user's values.
                        JObject userData = sp1_1.getUserData();
                        // When the user data has par_cnt equal to "0", the message changes to say
                        // the entrance animation was not changed. The null test avoids a
                        // NullReferenceException when the key is absent.
                        if (userData["par_cnt"] != null && userData["par_cnt"].ToString() == "0")
                        {
                            sp1_1.setWrongInfoTemplet("当前第2张幻灯片中文字“与植物有关的成语”进入时的动画效果未修改");
                        }
                        // The result and score are added only after all the setters run, so a
                        // point that throws earlier adds nothing to data or totalScore.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string error in sp1_1.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        // Each point has its own try block, so one failing check does not stop the
                        // rest; the exception message goes into wrongInfo instead.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //评分点：“与植物有关的成语”的飞入方向，应为“自右下部”
                    try
                    {
                        // Compares four keys, two each from anim0 and anim1, in place of the three
                        // keys used by point 1.1.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc, ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { 
                                     "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val",   
                                     "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val"
                                },                                              //通过analysis.deal.evaluation收集信息
                                CheckPrs.CheckMode.Equal
                             ));
                        sp1_2.setDescription("“与植物有关的成语”的飞入动画效果的“方向”应设置为“自右下部”");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(15);
                        sp1_2.setWrongInfoTemplet("当前“与植物有关的成语”的飞入动画效果的“方向”未设置为“自右下部”");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp1_2.getUserData();
                        // Uses the same par_cnt rule as point 1.1, with a message about the
                        // direction.
                        if (userData["par_cnt"] != null && userData["par_cnt"].ToString() == "0")
                        {
                            sp1_2.setWrongInfoTemplet("当前“与植物有关的成语”的飞入动画效果的“方向”未修改");
                        }
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string error in sp1_2.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    //评分点：“与植物有关的成语”的速度，应为“中速”
                    try
                    {
                        // Compares only the duration key, while the description asks for a medium
                        // speed.
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc, ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { "1_set_cBhvr_cTn_dur" },        //通过analysis.deal.evaluation收集信息
                             CheckPrs.CheckMode.Equal
                             ));
                        sp1_3.setDescription("“与植物有关的成语”的飞入动画效果的“速度”应设置为“中速”");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(15);
                        sp1_3.setWrongInfoTemplet("当前“与植物有关的成语”的飞入动画效果的“速度”未修改");
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp1_3.getUserData();
                        // The template is replaced whenever the duration is present, whether or
                        // not it matches; ScorePoint decides whether the message is shown.
                        if (userData["1_set_cBhvr_cTn_dur"] != null)
                        {
                            // int.Parse throws on a value that is not an integer, and the catch
                            // below turns that into an error entry for point 1.3.
                            int time = int.Parse(userData["1_set_cBhvr_cTn_dur"].ToString());
                            string ret = "当前“与植物有关的成语”的飞入动画效果的“速度”为";
                            // Only 500, 1000, 3000 and 5000 get a label. For example, 3000 ends
                            // the sentence with "“慢速”", while any other value, such as 2000,
                            // leaves it ending at "为" with no label.
                            switch (time)
                            {
                                case 500: ret += "“非常快”"; break;
                                case 1000: ret += "“快速”"; break;
                                case 3000: ret += "“慢速”"; break;
                                case 5000: ret += "“非常慢”"; break;
                            }
                            sp1_3.setWrongInfoTemplet(ret);
                        }
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string error in sp1_3.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    //评分点：“与植物有关的成语”的动画文本，应为“按字母”
                    try
                    {
                        // Compares only the iterate type key, and builds no user-specific message
                        // for this point.
                        ScorePoint sp1_4 = new ScorePoint("1.4", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc, ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { "1_iterate_type" },     //通过analysis.deal.evaluation收集信息
                             CheckPrs.CheckMode.Equal
                             ));
                        sp1_4.setDescription("“与植物有关的成语”在飞入时，应将“动画文本”设置为“按字母”");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(15);
                        // This default template stays unchanged, because no user data is read for
                        // point 1.4.
                        sp1_4.setWrongInfoTemplet("当前“与植物有关的成语”在飞入时，未将“动画文本”设置为“按字母”");
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string error in sp1_4.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    //评分点：“与植物有关的成语”的字母之间延迟百分比，应为“50%”
                    try
                    {
                        // Compares only the iterate tmPct key.
                        ScorePoint sp1_5 = new ScorePoint("1.5", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc, ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { "1_iterate_tmPct_val" },        //通过analysis.deal.evaluation收集信息
                             CheckPrs.CheckMode.Equal
                             ));
                        sp1_5.setDescription("“与植物有关的成语”在飞入时，应将“字母之间延迟”的百分比设置为“50%”");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(20);
                        sp1_5.setWrongInfoTemplet("当前“与植物有关的成语”在飞入时，“字母之间延迟”的百分比未修改");
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp1_5.getUserData();
                        if (userData["1_iterate_tmPct_val"] != null)
                        {
                            // int.Parse throws on a value that is not an integer, which sends
                            // point 1.5 to its catch block.
                            int timePct = int.Parse(userData["1_iterate_tmPct_val"].ToString());
                            // Uses integer division, which truncates: a stored 50000 prints "50%"
                            // and 12500 prints "12%".
                            sp1_5.setWrongInfoTemplet("当前“与植物有关的成语”在飞入时，“字母之间延迟”的百分比为“" + (timePct / 1000) + "%”");
                        }
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string error in sp1_5.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    //评分点：“与植物有关的成语”的声音效果，应为“打字机”
                    try
                    {
                        // Compares the sound target name key.
                        ScorePoint sp1_6 = new ScorePoint("1.6", CheckPrs.CheckShapeAnimationsInSlideR(
                             ref user_doc, ref answer_doc,         //语文件和答案文件
                             2,                                      //第几张幻灯片
                             "",                                     //背景填充不等于
                             "",                                     //背景图片
                             new List<string> { "内容" },           //图形名含该项
                             1,
                             1,                                      //图形个数和以此判断//图形数
                             new List<int> { 1 },                    //如果出现几个同名的以几为准 ？
                             new List<string> { "1_audio_cMediaNode_tgtEl_sndTgt_name" },//通过analysis.deal.evaluation收集信息
                             CheckPrs.CheckMode.Equal
                             ));
                        sp1_6.setDescription("“与植物有关的成语”在飞入时应伴有“打字机”声音效果");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(20);
                        sp1_6.setWrongInfoTemplet("当前“与植物有关的成语”在飞入时的声音效果未修改");
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp1_6.getUserData();
                        if (userData["1_audio_cMediaNode_tgtEl_sndTgt_name"] != null)
                        {
                            string sound = userData["1_audio_cMediaNode_tgtEl_sndTgt_name"].ToString();
                            string ret = "当前“与植物有关的成语”在飞入时的声音效果为";
                            // Maps the sound file name to its display label; the match is exact
                            // and case-sensitive, so "Type.wav" falls through to the default.
                            switch (sound)
                            {
                                case "explode.wav": ret += "“爆炸”"; break;
                                case "suction.wav": ret += "“抽气”"; break;
                                case "hammer.wav": ret += "“锤打”"; break;
                                case "type.wav": ret += "“打字机”"; break;
                                case "click.wav": ret += "“单击”"; break;
                                case "chimes.wav": ret += "“风铃”"; break;
                                case "voltage.wav": ret += "“电压”"; break;
                                case "wind.wav": ret += "“风声”"; break;
                                case "drumroll.wav": ret += "“鼓声”"; break;
                                case "applause.wav": ret += "“鼓掌”"; break;
                                case "laser.wav": ret += "“激光”"; break;
                                case "whoosh.wav": ret += "“疾驰”"; break;
                                case "arrow.wav": ret += "“箭头”"; break;
                                case "cashreg.wav": ret += "“收款机”"; break;
                                case "push.wav": ret += "“推动”"; break;
                                case "breeze.wav": ret += "“微风”"; break;
                                case "coin.wav": ret += "“硬币”"; break;
                                case "bomb.wav": ret += "“炸弹”"; break;
                                case "camera.wav": ret += "“照相机”"; break;
                                // Any name not listed above, including a custom sound file, is
                                // reported as "来自文件".
                                default: ret += "“来自文件”"; break;
                            }
                            sp1_6.setWrongInfoTemplet(ret);
                        }
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string error in sp1_6.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document, and both references
                    // are set to null. These Close calls sit outside the try blocks, since each
                    // score point catches its own exceptions.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }

            // The "data" key is left out when no score point completed, but Count is still
            // written, as 0.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are added after the scoring messages, so they come last in WrongInfo.
            if (openDocErrors.Any())
            {
                foreach (JToken doc in openDocErrors)
                {
                    wrongInfo.Add(doc);
                }
            }
            // The "WrongInfo" key appears only when at least one message was collected from any
            // source.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are written on every path, including when a document failed
            // to open.
            results.Add("Score", totalScore);
            // Counts completed score points, from 0 up to 6, not the points that scored.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;

        }

    }


}
