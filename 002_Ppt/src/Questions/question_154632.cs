/*
 * Grades one task in the user's presentation: the preset geometry of a shape on slide 6, compared
 * with the answer copy. Check opens the user file and then the answer file, and runs the single
 * score point inside its own try block. It then closes both documents in reverse order and packs
 * the score, the per-point result and the messages into one JObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;

namespace Ppt.Questions
{
    class question_154632
    {
        /// <summary>
        /// Check appends to these fields and never clears them. data gets one entry per finished
        /// score point, and wrongInfo gets score-point messages followed by any open errors.
        /// </summary>
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        
        private double totalScore = 0;

        private const string user_file = "WPS演示.pptx";
        private const string answer_file = "WPS演示.pptx";

        private PresentationDocument user_doc = null;
        private PresentationDocument answer_doc = null;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
			// Every error string from OpenDoc is kept. Grading runs only when user_doc is
			// non-null, and the answer file is opened only in that case.
			foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))  openDocErrors.Add(openDocError);
			if (user_doc != null)
			{
				foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))  openDocErrors.Add(openDocError);
				if (answer_doc != null)
				{
					/* 此处开始添加评分点 */
					
                    //评分点1.1 第6页、形状、 形状预设图形
                    //练习1-3：制作“洲情简讯”宣传片。
                    try
                    {
                        // Slide 6 and the shape's text are passed to CheckShapePropertiesInSlide,
                        // and only 6_sp_spPr_prstGeom_prst is compared in Equal mode.
                        ScorePoint score = new ScorePoint("1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "近期各国收紧粮食出口的消息", "", null, 1, new List<string> { "6_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第6页幻灯片的“近期各国收紧粮食出口的消息”文本框，应设置为“五边形”箭头的预设形状");
                        score.setSolution("");
                        score.setTotalScore(100);
                        score.setWrongInfoTemplet("当前第6页幻灯片的“近期各国收紧粮食出口的消息”文本框形状未设置为“五边形”箭头的预设形状");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        // A value of rect, the OOXML preset for a plain rectangle, swaps the
                        // message for one saying the shape was not changed. A missing key keeps
                        // the template set above.
                        if (user_data["6_sp_spPr_prstGeom_prst"] != null && user_data["6_sp_spPr_prstGeom_prst"].ToString() == "rect") score.setWrongInfoTemplet("当前第6页幻灯片的“近期各国收紧粮食出口的消息”文本框形状未修改");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The point number and e.Message go into WrongInfo. If the throw came
                        // before data.Add, this point adds no result and no score.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    
					
					
					/* 此处结束添加评分点 */
					answer_doc.Close(); answer_doc = null;
				}
				user_doc.Close(); user_doc = null;
			}

			if (data.HasValues) results.Add("data", data);
			// Open errors are appended after the score-point messages, so they come last in
			// WrongInfo. data and WrongInfo are added only when non-empty, while Score, Count and
			// Style are always present.
			if (openDocErrors.Any()) foreach (JToken openDocError in openDocErrors)  wrongInfo.Add(openDocError);
			if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
			results.Add("Score", totalScore);
			results.Add("Count", data.Count);
			results.Add("Style", "Table");
            return results;
        }
    }
}
