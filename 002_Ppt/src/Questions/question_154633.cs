/*
 * Grades the picture on slide 3 of the user's presentation against the answer copy through nine
 * score points worth 100 in all (15 + 7×10 + 15). Check opens the user file, and opens the answer
 * file only if that succeeded. Each point calls CheckPicturePropertiesInSlide with the same slide
 * and four numeric arguments, wraps the outcome in a ScorePoint, and adds its result, score and
 * messages to the shared fields. Each point has its own try block, so a failing point is dropped
 * while the later points still run. The documents are closed in reverse order before the JObject
 * is built.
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
    class question_154633
    {
        /// <summary>
        /// Check appends to these fields and never clears them. data holds one result per score
        /// point that reached data.Add, and wrongInfo collects score-point messages first and open
        /// errors last.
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
			// Every error string OpenDoc returns is kept. When user_doc stays null, nothing is
			// graded and the result still carries Score 0 and Count 0.
			foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))  openDocErrors.Add(openDocError);
			if (user_doc != null)
			{
				foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))  openDocErrors.Add(openDocError);
				if (answer_doc != null)
				{
					/* 此处开始添加评分点 */
					
					//评分点1.1 第3张幻灯片、图片、插入符合要求的图片
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片。
                    try
                    {
                        // Point 1.1 uses CheckMode.CheckImage and passes null instead of a
                        // property list, unlike the Equal-mode points below. Slide 3 and the four
                        // numeric arguments repeat unchanged in all nine calls, so changing them
                        // means editing every call.
                        ScorePoint score = new ScorePoint("1.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, null, CheckPrs.CheckMode.CheckImage));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片的右侧应插入“tupian2.jpg”图片");
                        score.setSolution("");
                        score.setTotalScore(15);
                        score.setWrongInfoTemplet("当前第3张幻灯片的右侧未插入“tupian2.jpg”图片");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The point number and e.Message go into WrongInfo. If the throw came
                        // before data.Add and totalScore were updated, this point contributes
                        // neither a result nor a score.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //评分点1.2 第3张幻灯片、图片、插入符合要求的图片
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片的高度为6.5厘米。
                    try
                    {
                        // Only pic_spPr_xfrm_ext_cy is compared. OOXML extents and offsets are in
                        // EMU at 360000 per centimetre, so the expected 6.5 cm is stored as
                        // 2340000.
                        ScorePoint score = new ScorePoint("1.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的“高度”应设置为“6.5厘米”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        // An empty user_data gives the not-modified message. Otherwise, if the key
                        // exists, the message reports the actual value in centimetres, e.g.
                        // 3672000 / 360000 = 10.2. If user_data has values but lacks the key, no
                        // template is set here. A non-numeric value makes float.Parse throw, and
                        // the catch below reports it as an exception for this point.
                        if (user_data.HasValues == false) score.setWrongInfoTemplet("当前第3张幻灯片中图片的“高度”未修改");
                        else if (user_data["pic_spPr_xfrm_ext_cy"] != null) score.setWrongInfoTemplet("当前第3张幻灯片中图片的“高度”为“" + (float.Parse(user_data["pic_spPr_xfrm_ext_cy"].ToString()) / 360000f).ToString() + "厘米”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    //评分点1.3 第3张幻灯片、图片、插入符合要求的图片
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片的宽度为10.2厘米。
                    try
                    {
                        // This repeats the 1.2 pattern for the width key pic_spPr_xfrm_ext_cx. The
                        // expected 10.2 cm is 3672000 EMU.
                        ScorePoint score = new ScorePoint("1.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_ext_cx" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的“宽度”应设置为“10.2厘米”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        // The same three-way message choice as 1.2, with the width value divided
                        // by 360000 to get centimetres.
                        if (user_data.HasValues == false) score.setWrongInfoTemplet("当前第3张幻灯片中图片的“宽度”未修改");
                        else if (user_data["pic_spPr_xfrm_ext_cx"] != null) score.setWrongInfoTemplet("当前第3张幻灯片中图片的“宽度”为“" + (float.Parse(user_data["pic_spPr_xfrm_ext_cx"].ToString()) / 360000f).ToString() + "厘米”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    //评分点1.4 第3张幻灯片、图片、图片位置满足要求
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片水平位置为19.5厘米。
                    try
                    {
                        // This compares the horizontal offset pic_spPr_xfrm_off_x. The expected
                        // 19.5 cm is 19.5 × 360000 = 7020000 EMU.
                        ScorePoint score = new ScorePoint("1.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的水平位置应设置为“19.5厘米”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        if (user_data.HasValues == false) score.setWrongInfoTemplet("当前第3张幻灯片中图片的水平位置未修改");
                        else if (user_data["pic_spPr_xfrm_off_x"] != null) score.setWrongInfoTemplet("当前第3张幻灯片中图片的水平位置为“" + (float.Parse(user_data["pic_spPr_xfrm_off_x"].ToString()) / 360000f).ToString() + "厘米”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    //评分点1.5 第3张幻灯片、图片、图片位置满足要求
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片的水平位置相对于左上角。
                    try
                    {
                        // This compares pic_spPr_xfrm_off_x, the same key as 1.4, and sets a fixed
                        // message rather than reporting the value read.
                        ScorePoint score = new ScorePoint("1.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的水平位置应设置为相对于“左上角”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setWrongInfoTemplet("当前第3张幻灯片中图片未设置为相对于“左上角”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    //评分点1.6 第3张幻灯片、图片、图片位置满足要求
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片的垂直位置为-2厘米。
                    try
                    {
                        // This compares the vertical offset pic_spPr_xfrm_off_y, where the
                        // expected -2 cm is -720000 EMU. A negative value is parsed and divided
                        // like any other, so -720000 / 360000 reports -2.
                        ScorePoint score = new ScorePoint("1.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的垂直位置应设置为“-2厘米”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        if (user_data.HasValues == false) score.setWrongInfoTemplet("当前第3张幻灯片中图片的垂直位置未修改");
                        else if (user_data["pic_spPr_xfrm_off_y"] != null) score.setWrongInfoTemplet("当前第3张幻灯片中图片的垂直位置为“" + (float.Parse(user_data["pic_spPr_xfrm_off_y"].ToString()) / 360000f).ToString() + "厘米”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    //评分点1.7 第3张幻灯片、图片、图片位置满足要求
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片，图片的垂直位置相对于居中。
                    try
                    {
                        // This compares pic_spPr_xfrm_off_y, the same key as 1.6, with a fixed
                        // message instead of the value read.
                        ScorePoint score = new ScorePoint("1.7", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_off_y" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片的垂直位置应设置为相对于“居中”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setWrongInfoTemplet("当前第3张幻灯片中图片未设置为相对于“居中”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    //评分点1.8 第3张幻灯片、图片、符合要求的图片
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片,图片轮廓宽度为4.5磅。
                    try
                    {
                        // The outline width pic_spPr_ln_w is in EMU at 12700 per point, so the
                        // expected 4.5 pt is 57150. That is why the report below divides by 12700
                        // rather than 360000.
                        ScorePoint score = new ScorePoint("1.8", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_ln_w" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片轮廓应设置为“4.5磅”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = score.getUserData();
                        // For example, a user width of 38100 is reported as 38100 / 12700 = 3 pt.
                        // The empty and missing-key cases behave as in 1.2.
                        if (user_data.HasValues == false) score.setWrongInfoTemplet("当前第3张幻灯片中图片轮廓未修改");
                        else if (user_data["pic_spPr_ln_w"] != null) score.setWrongInfoTemplet("当前第3张幻灯片中图片轮廓为“" + (float.Parse(user_data["pic_spPr_ln_w"].ToString()) / 12700f).ToString() + "磅”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }

                    //评分点1.9 第3张幻灯片、图片、符合要求的图片
                    //练习1-1：制作题为“洲的地理概况”的宣传片，在第3张幻灯片右侧插入图片素材文件夹中的图片,图片轮廓颜色为“海洋绿，着色2，深色25%”。
                    try
                    {
                        // The scheme colour and its lumMod value are passed in one list, so a
                        // single score point worth 15 covers both. The message is fixed and does
                        // not echo the values read.
                        ScorePoint score = new ScorePoint("1.9", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4064000, 0, 12192000, 6858000, new List<string> { "pic_spPr_ln_solidFill_schemeClr_val", "pic_spPr_ln_solidFill_schemeClr_lumMod_val" }, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS演示.pptx中，第3张幻灯片中图片轮廓颜色应设置为“海洋绿，着色2，深色25%”");
                        score.setSolution("");
                        score.setTotalScore(15);
                        score.setWrongInfoTemplet("当前第3张幻灯片中图片轮廓颜色未设置为“海洋绿，着色2，深色25%”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string wrong in score.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }
					
					
					/* 此处结束添加评分点 */
					answer_doc.Close(); answer_doc = null;
				}
				// The answer document is closed before the user document, and each field is set
				// back to null after its Close.
				user_doc.Close(); user_doc = null;
			}

			// data and WrongInfo are added only when non-empty, while Score, Count and Style are
			// always present. Count is the number of entries in data, so a point whose block threw
			// before data.Add is not counted.
			if (data.HasValues) results.Add("data", data);
			if (openDocErrors.Any()) foreach (JToken openDocError in openDocErrors)  wrongInfo.Add(openDocError);
			if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
			results.Add("Score", totalScore);
			results.Add("Count", data.Count);
			results.Add("Style", "Table");
            return results;
        }
    }
}
