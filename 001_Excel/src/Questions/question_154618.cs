/*
 * Grades a single frozen-pane task. The submitted and reference copies of one workbook are opened,
 * one scoring point compares their frozen panes on a named sheet, and its result, score and
 * messages are collected in fields. Those fields are then turned into a JSON object. Messages from
 * opening files are kept under OpenDocErrors, apart from scoring messages under WrongInfo.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Excel.Questions
{
    class question_154618
    {
        /// <summary>
        /// At most 100, set by the only scoring point.
        /// </summary>
        private Double totalScore = 0;
        private JObject results = new JObject();
        private const String user_file = "WPS表格.xlsx";
        private const String source_file = "WPS表格.xlsx";
        private const String answer_file = "WPS表格.xlsx";
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Holds the single point's result, or stays empty when the point threw or nothing opened.
        /// </summary>
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        private const String user_file_2 = "WPS表格2.xlsx";
        private const String source_file_2 = "WPS表格2.xlsx";
        private const String answer_file_2 = "WPS表格2.xlsx";
        private SpreadsheetDocument user_doc_2;
        private SpreadsheetDocument source_doc_2;
        private SpreadsheetDocument answer_doc_2;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open messages go to openDocErrors here, not wrongInfo; a null user_doc afterwards
            // skips both scoring and disposal.
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(item);
            }
            if (user_doc != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc != null)
                {

                    #region 1.1

                    try
                    {
                        // CheckPaneFrozen compares the pane freeze of the named sheet between the
                        // two documents under Equal mode.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "员工绩效汇总", CheckPrs.CheckMode.Equal));
                        sp_1_1.setDescription("WPS表格.xlsx中，“员工绩效汇总”工作表中应冻结标题行（第1行）");
                        sp_1_1.setSolution(" ");
                        sp_1_1.setTotalScore(100);
                        sp_1_1.setWrongInfoTemplet("当前工作表中冻结窗口设置错误");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_sp_1_1 = sp_1_1.getUserData();
                        // No state key in the user data means no pane setting was read from the
                        // submitted sheet, so the message reports that freezing was not done
                        // rather than done wrongly.
                        if (user_sp_1_1["state"] == null)
                        {
                            sp_1_1.setWrongInfoTemplet("当前用户未做冻结窗口设置");
                        }

                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception drops the point entirely: data stays empty, so neither data
                        // nor Count is added, and Score stays 0.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    (answer_doc as System.IDisposable).Dispose();
                    // Cleared after disposal so the field never keeps a disposed document.
                    answer_doc = null;
                }
                (user_doc as IDisposable).Dispose();
                user_doc = null;
            }


            if (data.Any())
            {
                results.Add("data", data);
            }

            // With nothing opened, the output holds only OpenDocErrors, Score 0 and Style.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }


            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is 1 when the point completed; otherwise the key is absent.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }

            results.Add("Score", totalScore);

            results.Add("Style", "Table");

            return results;
        }
    }
}
