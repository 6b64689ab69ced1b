/*
 * Grades two decks, 北京景点介绍.pptx and PPT.pptx. Each is opened from the user folder and then, only
 * if that works, from the answer folder, and the CheckPrs comparisons run on the pair. For the
 * first deck, two points read attributes of the presentation properties element through a
 * delegate, and for the second, two points compare named custom shows. Each point has its own try
 * block and adds its result, score and messages to the shared fields, which are packed into one
 * JObject at the end. The fields are never reset, so an instance serves one Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using static Ppt.CheckPrs;

namespace Ppt.Questions
{
    class question_153007
    {
        /// <summary>
        /// Sum of user scores. The four points weighted 25 each add up to a possible 100.
        /// </summary>
        double totalScore = 0;
        const string user_file1 = "北京景点介绍.pptx";
        const string answer_file1 = "北京景点介绍.pptx";
        PresentationDocument user_doc1 = null;
        PresentationDocument answer_doc1 = null;
        const string user_file2 = "PPT.pptx";
        const string answer_file2 = "PPT.pptx";
        PresentationDocument user_doc2 = null;
        PresentationDocument answer_doc2 = null;
        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The null state of user_doc1, set through ref, decides whether grading of the first
            // deck goes on. OpenDoc's strings are only collected.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(openDocError);
            }
            if (user_doc1 != null)
            {
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc1 != null)
                {
                    // This one delegate is built once and passed to both 1.x points, and
                    // CheckOpenXmlElementProperties can call it on either deck. It flattens every
                    // attribute of the presentation properties element into a JObject, using the
                    // element's local name as the starting name. The keys requested below, such as
                    // "presentationPr_showPr_loop", start with that name.
                    GetPrs.GetPropertiesDelegate d = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        PresentationProperties presentationProperties = Common.GetPresentationProperties(ref doc);
                        Common.GetAllAttributes(presentationProperties, presentationProperties.LocalName, ref properties);
                        return properties;
                    };
                    try
                    {
                        // Only the loop attribute under showPr is compared, which matches the
                        // "loop until ESC" option in the description.
                        ScorePoint scorePoint =new ScorePoint("1.1" ,CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, d, new List<string>() { "presentationPr_showPr_loop" }));
                        scorePoint.setDescription("北京景点介绍.pptx中，应将“放映方式”设置为“循环放映，按ESC键终止”");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前幻灯片放映未勾选“放映选项”组中的“循环放映，按ESC键终止”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only the useTimings attribute under showPr is compared. Here it stands
                        // for the manual advance setting that the description asks for.
                        ScorePoint scorePoint =new ScorePoint("1.2" ,CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, d, new List<string>() { "presentationPr_showPr_useTimings" }));
                        scorePoint.setDescription("北京景点介绍.pptx中，应将“换片方式”设置为“手动”");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前未将幻灯片放映的“换片方式”设置为“手动”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                     }
                    // The answer deck is closed before the user deck and both references are set
                    // to null. The user deck is closed even if the answer deck failed to open.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(openDocError);
            }
            if (user_doc2 != null)
            {
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc2 != null)
                {
                    try
                    {
                        // Only the custom show's name is passed. The slide list in the description
                        // (1, 2, 4, 7) is not given here, so the slides compared are whatever
                        // CheckCustomShow takes from the two decks.
                        ScorePoint scorePoint =new ScorePoint("2.1" ,CheckCustomShow(ref user_doc2, ref answer_doc2, "放映方案1"));
                        scorePoint.setDescription("PPT.pptx中，应为第1、2、4、7张幻灯片创建一个名为“放映方案1”的演示方案");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前未创建一个名为“放映方案1”且包含第1、2、4、7张幻灯片的演示方案");
                        // Unlike the 1.x points, this mode lists every failing property instead of
                        // only the first, so a wrong name and wrong slides can both show up.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same check as 2.1 for the second show name. The description expects
                        // slides 1, 2, 3, 5 and 6 in it.
                        ScorePoint scorePoint =new ScorePoint("2.2" ,CheckCustomShow(ref user_doc2, ref answer_doc2, "放映方案2"));
                        scorePoint.setDescription("PPT.pptx中，应为第1、2、3、5、6张幻灯片创建一个名为“放映方案2”的演示方案");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前未创建一个名为“放映方案2”且包含第1、2、3、5、6张幻灯片的演示方案");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string description in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(description);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2常!(" + e.Message + ")");
                    }

                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }
            // When nothing was graded, "data" is left out, while Score, Count and Style are always
            // added. Count is the number of points that completed, at most four.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
        /// <summary>
        /// These are field initializers that run at construction, before Check can use them.
        /// results.Add throws on a key that already exists, so a second Check on the same instance
        /// would fail here.
        /// </summary>
        JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        JObject results = new JObject();
    }
}
