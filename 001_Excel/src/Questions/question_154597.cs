/*
 * Grades one workbook task by opening the submitted and reference copies of the same workbook
 * name, running two scoring points against them and folding the outcomes into one JSON object.
 * Each scoring point builds a ScorePoint from a CheckPrs comparison, picks a message template from
 * the user data it read, then adds its result, score and messages to fields shared across the
 * class. The reference copy is opened only after the submitted one opened, and both are disposed
 * once the points have run. The fields are then turned into the returned object.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    class question_154597
    {
        /// <summary>
        /// Sum of getUserScore over the scoring points that finished; the two points set totals of
        /// 60 + 40 = 100.
        /// </summary>
        private Double totalScore = 0;
        /// <summary>
        /// Because this object and the arrays below are fields, one instance serves one Check call:
        /// a second call would reuse the same arrays, and JObject.Add would throw on the repeated
        /// keys.
        /// </summary>
        private JObject results = new JObject();
        private const String user_file = "WPS表格.xlsx";
        private const String source_file = "WPS表格.xlsx";
        private const String answer_file = "WPS表格.xlsx";
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// One entry per scoring point whose ScorePoint was built and read without throwing.
        /// </summary>
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open messages go into wrongInfo here, mixed with scoring messages; a null user_doc
            // afterwards is treated as a failed open, and all scoring is skipped.
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(item);
            }
            if (user_doc != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(item);
                }
                
                if (answer_doc != null)
                {
                    #region 1.1
                    try
                    {
                        // Compares the range B2:B38 of the named sheet between the two documents
                        // under Equal mode; the CheckPrs result is the ScorePoint's input.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckSheetPositionAndText(ref user_doc, ref answer_doc, "行政区划代码", "B2:B38", CheckPrs.CheckMode.Equal, false));
                        sp_1_1.setDescription("WPS表格.xlsx中，“名单”工作表左侧应存在“行政区划代码”工作表且工作表内容正确");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(60);
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1_1.setWrongInfoTemplet("当前“名单”工作表左侧的“行政区划代码”工作表的内容错误");
                        JObject user_sp_1_1 = sp_1_1.getUserData();
                        // The null test keeps a missing hasSheet key from throwing. A value whose
                        // text is False switches the message from wrong content to a missing
                        // sheet.
                        if (user_sp_1_1["hasSheet"] != null &&  user_sp_1_1["hasSheet"].ToString() == "False")
                        {
                            sp_1_1.setWrongInfoTemplet("当前“名单”工作表左侧不存在“行政区划代码”工作表");
                        }
                        result.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throw anywhere in this point skips its result and score, so Count
                        // falls to 1 and only point 1.2 can add to Score.
                        wrongInfo.Add("1.1评分点异常"+ex.Message);
                    }                   
                    #endregion

                    #region 1.2
                    try
                    {
                        // Reads only the sheetPr tab colour rgb of the named sheet from both
                        // documents and compares it under Equal mode.
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckTabProperties(ref user_doc, ref answer_doc,
                            "行政区划代码", 1, new List<string>() { "sheetPr_tabColor_rgb" }, CheckPrs.CheckMode.Equal));
                        sp_1_2.setDescription("WPS表格.xlsx中，应将“行政区划代码”的工作表标签颜色设为标准紫色");
                        sp_1_2.setSolution("");
                        sp_1_2.setTotalScore(40);
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1_2.setWrongInfoTemplet("当前“行政区划代码”的工作表标签颜色未设置为标准紫色");
                        // Empty user data means no tab colour was read from the submitted sheet,
                        // so the message says the colour was left unchanged rather than set
                        // wrongly.
                        if (!sp_1_2.getUserData().HasValues)
                        {
                            sp_1_2.setWrongInfoTemplet("当前“行政区划代码”的工作表标签颜色未修改");
                        }
                        result.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (var item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2评分点异常" + ex.Message);
                    }
                    #endregion
                    (answer_doc as System.IDisposable).Dispose();
                    // Cleared after disposal so the field never keeps a disposed document.
                    answer_doc = null;
                }
                (user_doc as IDisposable).Dispose();
                user_doc = null;
            }


            // Keys are added only when they have content. After a failed open, the output holds
            // just WrongInfo, Score 0 and Style.
            if (result.HasValues)
            {
                results.Add("data", result);
            }

            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }


            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of completed points: 2 when both ran, 1 when one threw.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }

            results.Add("Score", totalScore);

            results.Add("Style", "Table");

            return results;
        }
    }
}
