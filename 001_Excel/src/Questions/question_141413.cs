/*
 * Grades a spreadsheet task by opening the user's workbook and an answer workbook, running a long,
 * fixed sequence of scoring points that compare the two, and returning a JObject with per-point
 * results, messages and a total score. Check is the single entry point. Each point wraps a
 * CheckPrs comparison in a ScorePoint that carries score, description and wrong-answer text; the
 * comparison is often a lambda that reads properties from one document into a JObject. Every point
 * writes into the same instance fields (result, wrongInfo and totalScore), and CheckFileOpened
 * reads openDocErrors, so the documents must be opened before any point runs.
 */
using System;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ch = DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel.Questions
{
    /// <summary>
    /// Holds all grading state in instance fields that Check fills and never clears. A second Check
    /// on the same instance would start with the previous call's results, messages, errors and
    /// score. Its final results.Add calls would also meet keys that already exist, which
    /// JObject.Add rejects with an exception.
    /// </summary>
    class question_141413
    {

        /// <summary>
        /// Messages returned by Common.OpenDoc for both the user and the answer workbook land here.
        /// CheckFileOpened tests whether this array has any entries, which is why both OpenDoc
        /// calls come before point 1.1. At the end, a non-empty array is published under
        /// OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Sum of getUserScore over every point whose statement finished. When a check throws,
        /// control leaves before the += runs, so that point contributes 0. Stays 0 when either
        /// workbook failed to open, and is written under Score on every run.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// Return value of Check. Nothing is added until every point has run and both documents are
        /// closed, so its key order is data, OpenDocErrors, WrongInfo, Count, Score, Style. The
        /// first four keys appear only when non-empty.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult entry per point that completed, in execution order. Its length becomes
        /// Count and the array itself becomes data.
        /// </summary>
        private JArray result = new JArray();

        /// <summary>
        /// Ordered list of messages: each point's getWrongInfo strings, plus one message per point
        /// whose evaluation threw, built from a fixed label and the exception text.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Name passed as the second argument of both Common.OpenDoc calls, for the user path and
        /// for the answer path alike.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Open document handles, assigned by Common.OpenDoc through ref and passed by ref into
        /// every check. Check closes each one and sets it to null inside the branch that tested it.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns the fixed string "available". It opens no file and reads no field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading in one pass. It opens the user workbook, then opens the answer
        /// workbook only if that succeeded, and runs every point only if both are open. It then
        /// closes the documents in reverse order and assembles the return object. Each point has
        /// its own try/catch, so an exception costs that point alone, and later points still run
        /// against the same open handles.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // get the userDoc
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(error);
            // When OpenDoc leaves user_doc null, the answer file is never opened and no point
            // runs. Check goes straight to building results from openDocErrors and a zero score.
            if (user_doc != null)
            {
            // get the answerDoc
            foreach (string error in Common.OpenDoc(answer_file_path, user_file, ref answer_doc))
                openDocErrors.Add(error);
            // Points need both handles. If the answer workbook did not open, its messages are
            // already in openDocErrors, and only user_doc is closed before results are built.
            if (answer_doc != null)
            {

            try
            {
                // Both documents are graded through CheckFileOpened. The "File" key becomes false for either
                // one if any open error has been recorded.
                ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal)); sp1.setDescription("应存在“Excel.xlsx”文件"); sp1.setSolution(""); sp1.setTotalScore(0.3); sp1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档"); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                // Copies this point's wrong-answer texts into the shared wrongInfo array. The same
                // loop follows every point, so messages appear in the order the points run.
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                // Reached only if building or scoring the point threw. result.Add and the += come
                // after the check in the same statement, so nothing from this point reaches data,
                // Count or Score, and this message is its only trace.
                wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
            }

            try
            {
                // Compares hyperlinks on the 广州 sheet over A2:A367 with the answer workbook, using
                // mode Equal; the trailing false is handed to CheckHyperLink unchanged. Points 2.1
                // to 2.3 differ only in sheet name and texts.
                ScorePoint sp1 = new ScorePoint("2.1", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "广州", "A2:A367", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("Excel.xlsx中，“广州”工作表中应不存在超链接"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表“A2:A367”单元格超链接未删除"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                // The label 2.3 here is a fixed literal, so an exception in point 2.1 is reported
                // under that text. The catch labels throughout this method are written separately
                // from the ScorePoint ids, so a message label and a data entry id need not match.
                wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
            }

            try
            {
                // Same hyperlink comparison for 北京. Its solution text holds the full set of steps,
                // which the neighbouring points refer to with 同上 instead of repeating them.
                ScorePoint sp1 = new ScorePoint("2.2", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "北京", "A2:A367", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("Excel.xlsx中，“北京”工作表中应不存在超链接"); sp1.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤1：切换到“北京”工作表，选中“日期”列，单击鼠标右键，在弹出的下拉列表中，选择“删除超链接”选项。用同样的方法，删除“广州”和“上海”工作表中的超链接。步骤2：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的“日期”列，单击鼠标右键，在弹出的下拉列表中，点击“设置单元格格式”选项。在弹出的对话框中，选择“自定义”选项，在“类型”里面选中“yyyy\"年\" m\"月\"d\"日\"”，将其修改为“yy\"年\" m\"月\"d\"日\"”，点击“确定”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表“A2:A367”单元格超链接未删除"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
            }

            try
            {
                // Same comparison for the 上海 sheet, with the same A2:A367 range and flags.
                ScorePoint sp1 = new ScorePoint("2.3", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "上海", "A2:A367", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("Excel.xlsx中，“上海”工作表中应不存在超链接"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表“A2:A367”单元格超链接未删除。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
            }

            try
            {
                // Custom check: the lambda reads number format codes on 广州 and adds one key per
                // passing cell, the cell reference with value true. A failing cell is simply left
                // out, never written as false, so the outcome rests on which references appear in
                // values.
                ScorePoint sp1 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Only A2:A10, the first nine date cells, is sampled; the rest of the date
                    // column is not examined by this point.
                    JObject cellNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "广州", new string[] { "A2:A10" });
                    // Prints the collected codes to the console during grading; values is not
                    // affected.
                    System.Console.WriteLine(cellNumberingFormat);
                    foreach (KeyValuePair<string, JToken> cell in cellNumberingFormat)
                    {
                        // Substring test on the whole format code: it needs yy but not yyy, m but
                        // not mm, d but not dd, and each of 年, 月 and 日. yy"年" m"月"d"日" passes;
                        // yyyy"年" m"月"d"日" fails on yyy, and yy"年"mm"月"dd"日" fails on mm. Any m or
                        // d elsewhere in the code, such as inside a quoted literal, also satisfies
                        // the positive tests.
                        if (cell.Value.ToString().Contains("yy") && !cell.Value.ToString().Contains("yyy") && cell.Value.ToString().Contains("m") && !cell.Value.ToString().Contains("mm") && cell.Value.ToString().Contains("d") && !cell.Value.ToString().Contains("dd") && cell.Value.ToString().Contains("年") && cell.Value.ToString().Contains("月") && cell.Value.ToString().Contains("日"))
                            values.Add(cell.Key, true);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表中“日期”列的数字格式应修改为“xx年x月x日”格式"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表中“日期”列的数字格式未修改为“xx年x月x日”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
            }

            try
            {
                // Same format test as 2.4, applied to 北京 and again limited to A2:A10.
                ScorePoint sp1 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject cellNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "北京", new string[] { "A2:A10" });
                    foreach (KeyValuePair<string, JToken> cell in cellNumberingFormat)
                    {
                        if (cell.Value.ToString().Contains("yy") && !cell.Value.ToString().Contains("yyy") && cell.Value.ToString().Contains("m") && !cell.Value.ToString().Contains("mm") && cell.Value.ToString().Contains("d") && !cell.Value.ToString().Contains("dd") && cell.Value.ToString().Contains("年") && cell.Value.ToString().Contains("月") && cell.Value.ToString().Contains("日"))
                            values.Add(cell.Key, true);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表中“日期”列的数字格式应修改为“xx年x月x日”格式"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表中“日期”列的数字格式未修改为“xx年x月x日”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
            }

            try
            {
                // Same format test for 上海, over the same nine cells.
                ScorePoint sp1 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject cellNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "上海", new string[] { "A2:A10" });
                    foreach (KeyValuePair<string, JToken> cell in cellNumberingFormat)
                    {
                        if (cell.Value.ToString().Contains("yy") && !cell.Value.ToString().Contains("yyy") && cell.Value.ToString().Contains("m") && !cell.Value.ToString().Contains("mm") && cell.Value.ToString().Contains("d") && !cell.Value.ToString().Contains("dd") && cell.Value.ToString().Contains("年") && cell.Value.ToString().Contains("月") && cell.Value.ToString().Contains("日"))
                            values.Add(cell.Key, true);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表中“日期”列的数字格式应修改为“xx年x月x日”格式"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表中“日期”列的数字格式未修改为“xx年x月x日”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
            }

            try
            {
                // CheckCellText compares I2:J10 on 广州 with the answer workbook, so only the first
                // nine rows of the two formula columns count. The true flag is passed through to
                // CheckPrs unchanged.
                ScorePoint sp1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "广州", "I2:J10", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“广州”工作表中I列和J列的单元格值应与参考答案一致"); sp1.setSolution("步骤1：选中到“广州”工作表中的I2单元格，输入公式“=IF(B2<=50,\"一级\",IF(B2<=100,\"二级\",IF(B2<=150,\"三级\",IF(B2<=200,\"四级\",IF(B2<=300,\"五级\",\"六级\")))))”。步骤2：选中I2单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤3：选中到“广州”工作表中的J2单元格，输入公式“=VLOOKUP(I2,空气质量指数说明!B$2:C$7,2,0)”。步骤4：选中J2单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤5：用同样的方法，将“北京”、“上海”两个工作表中的“空气质量指数级别”列和“空气质量指数类别”列进行填充。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表中I列和J列单元格的内容计算错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
            }

            try
            {
                // Same nine-row comparison of I2:J10 for 北京.
                ScorePoint sp1 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "北京", "I2:J10", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“北京”工作表中I列和J列的单元格值应与参考答案一致"); sp1.setSolution("同上。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表中I列和J列单元格的内容计算错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
            }

            try
            {
                // Same nine-row comparison for 上海.
                ScorePoint sp1 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上海", "I2:J10", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“上海”工作表中I列和J列的单元格值应与参考答案一致"); sp1.setSolution("同上。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表中I列和J列单元格的内容计算错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.9异常(" + e.Message + ")");
            }

            try
            {
                // Checks the header row A1:J1 of 广州. Fill and font colour are read separately, and
                // each passing attribute adds its own key. cellRef+"fill" is added when GetPrs
                // reports the pattern as solid, and cellRef+"fontcolor" when the reported colour
                // name is anything but 黑色. The suffixes keep the keys apart, so A1 can yield both
                // A1fill and A1fontcolor without a duplicate-key exception from JObject.Add.
                ScorePoint sp1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject stuCellFill = GetPrs.GetCellFill(ref doc, "广州", "A1:J1");
                    JObject stuCellFontColor = GetPrs.GetCellFontColor(ref doc, "广州", "A1:J1");
                    // A cell absent from either JObject earns no key for that attribute, and any
                    // pattern value other than solid earns no fill key.
                    foreach (KeyValuePair<string, JToken> cell in stuCellFill)
                        if (cell.Value.ToString() == "solid") values.Add(cell.Key + "fill", true);
                    foreach (KeyValuePair<string, JToken> cell in stuCellFontColor)
                        if (cell.Value.ToString() != "黑色") values.Add(cell.Key + "fontcolor", true);

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表中A1:J1单元格区域应设置恰当的填充颜色与字体颜色"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表中“A1:J1”单元格区域未设置填充颜色或未设置字体颜色"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.1异常(" + e.Message + ")");
            }

            try
            {
                // The border comparison on 广州 covers only A2:J6, the first five data rows, against
                // the answer workbook.
                ScorePoint sp1 = new ScorePoint("4.1.2", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "广州", "A2:J6", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("“广州”工作表中数据区域应添加所有框线"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表中数据区域未添加所有框线"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.2异常(" + e.Message + ")");
            }

            try
            {
                // Same header colour collector as 4.1.1, applied to 北京.
                ScorePoint sp1 = new ScorePoint("4.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject stuCellFill = GetPrs.GetCellFill(ref doc, "北京", "A1:J1");
                    JObject stuCellFontColor = GetPrs.GetCellFontColor(ref doc, "北京", "A1:J1");
                    foreach (KeyValuePair<string, JToken> cell in stuCellFill)
                        if (cell.Value.ToString() == "solid") values.Add(cell.Key + "fill", true);
                    foreach (KeyValuePair<string, JToken> cell in stuCellFontColor)
                        if (cell.Value.ToString() != "黑色") values.Add(cell.Key + "fontcolor", true);

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表中A1:J1单元格区域应设置恰当的填充颜色与字体颜色"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表中“A1:J1”单元格区域未设置填充颜色或字体颜色"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.3异常(" + e.Message + ")");
            }

            try
            {
                // Same five-row border comparison for 北京.
                ScorePoint sp1 = new ScorePoint("4.1.4", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "北京", "A2:J6", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("“北京”工作表中数据区域应添加所有框线"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表中数据区域未添加所有框线"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.4异常(" + e.Message + ")");
            }

            try
            {
                // Same header colour collector for 上海.
                ScorePoint sp1 = new ScorePoint("4.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject stuCellFill = GetPrs.GetCellFill(ref doc, "上海", "A1:J1");
                    JObject stuCellFontColor = GetPrs.GetCellFontColor(ref doc, "上海", "A1:J1");
                    foreach (KeyValuePair<string, JToken> cell in stuCellFill)
                        if (cell.Value.ToString() == "solid") values.Add(cell.Key + "fill", true);
                    foreach (KeyValuePair<string, JToken> cell in stuCellFontColor)
                        if (cell.Value.ToString() != "黑色") values.Add(cell.Key + "fontcolor", true);

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表中A1:J1单元格区域应设置恰当的填充颜色与字体颜色"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表中“A1:J1”单元格区域未设置填充颜色或未设置字体颜色"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.5异常(" + e.Message + ")");
            }

            try
            {
                // Same five-row border comparison for 上海.
                ScorePoint sp1 = new ScorePoint("4.1.6", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "上海", "A2:J6", CheckPrs.CheckMode.Equal, false)); sp1.setDescription("“上海”工作表中数据区域应添加所有框线"); sp1.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表中数据区域未添加所有框线"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.6异常(" + e.Message + ")");
            }
            try
            {
                JArray formula = new JArray("C2=MAX($C2,$D2)", "C2=MAX($C2:$D2)");
                // Two-stage check for 北京. Stage one looks for a conditional-format rule on C2:D367
                // and records its attributes. Stage two runs only if stage one recorded nothing:
                // it checks the finished colours cell by cell and, on success, writes the keys
                // stage one gives for a matching expression rule. A hand-coloured sheet can
                // therefore end in the same values as a rule-based one.
                ScorePoint sp1 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Common.GetWorksheet gives null for a missing sheet. The same sheet variable
                    // is used later by the fallback's fill lookup, which is skipped when it is
                    // null.
                    var sheet = Common.GetWorksheet(ref doc, "北京");
                    if (sheet != null)
                    {
                        // Takes the first conditionalFormatting block whose sqref
                        // Common.isInRangess accepts against C2:D367; later blocks on the sheet
                        // are never inspected.
                        var container = sheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "C2:D367")).FirstOrDefault();
                        if (container != null)
                        {
                            // Rules are read only from this one block. A block with no rules adds
                            // nothing here, which leads to the fallback below.
                            var rules = container.Elements<ConditionalFormattingRule>();
                            if (rules.Any())
                            {
                                // Finds the smallest Priority among the block's rules; in the
                                // spreadsheet format, a lower number is evaluated first. For
                                // priorities 3, 1 and 2, the scan starts at 3, drops to 1, and
                                // rule1 becomes the rule with priority 1. Priority is parsed from
                                // text, so a rule without one throws here and the point ends in
                                // its catch.
                                int priotity = int.Parse(rules.First().Priority.ToString());
                                foreach (ConditionalFormattingRule rule in rules)
                                {
                                    if (int.Parse(rule.Priority.ToString()) < priotity)
                                        priotity = int.Parse(rule.Priority.ToString());
                                }
                                // Matches on the string form, so if two rules share the minimum,
                                // the first one in document order is used.
                                var rule1 = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                // Each attribute is recorded only when present. Two rules can
                                // therefore differ in which keys exist as well as in their values;
                                // for example, a data bar rule adds ShowValue, which an expression
                                // rule never has.
                                if (rule1.Type != null)
                                {
                                    string type = rule1.Type.ToString();
                                    // The type is stored as the attribute's file value, such as
                                    // expression for a formula-based rule.
                                    values.Add("type", type);
                                    if (rule1.Elements<DataBar>().Any())
                                    {
                                        var dataBar = rule1.Elements<DataBar>().FirstOrDefault();
                                        if (dataBar.ShowValue != null)
                                            values.Add("ShowValue", dataBar.ShowValue.ToString());
                                    }
                                }
                                // Operator and rank are present only on rule types that use them,
                                // such as cell-value or top-N rules, so an expression rule adds
                                // neither key.
                                if (rule1.Operator != null)
                                {
                                    string op = rule1.Operator.ToString();
                                    values.Add("operator", op);
                                }
                                if (rule1.Rank != null)
                                {
                                    values.Add("rank", rule1.Rank.ToString());
                                }
                                if (rule1.Elements<Formula>().Any())
                                {
                                    // Formula text is stored without a leading equals sign, so
                                    // =C2=MAX($C2:$D2) typed in the dialog appears as
                                    // C2=MAX($C2:$D2); the comma form is accepted too. A matching
                                    // formula adds formula0, formula1 and so on by position, and a
                                    // non-matching one adds nothing, so its key is simply absent.
                                    for (int i = 0; i < rule1.Elements<Formula>().Count(); i++)
                                    {
                                        string formulaN = rule1.Elements<Formula>().ElementAt(i).Text;
                                        if (formulaN == "C2=MAX($C2,$D2)" || formulaN == "C2=MAX($C2:$D2)")
                                            values.Add("formula" + i.ToString(), true);
                                    }

                                }
                                if (rule1.FormatId != null)
                                {
                                    // FormatId is the zero-based index into the stylesheet's dxfs
                                    // list. ElementAt throws when it points past the end, which
                                    // ends the point in its catch.
                                    int formatId = int.Parse(rule1.FormatId.ToString());
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats != null)
                                    {
                                        // dFormat is the single differential format the rule
                                        // points to. Only its first PatternFill and its first Font
                                        // descendant are read.
                                        DifferentialFormat dFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                        if (dFormat.Descendants<PatternFill>().Any())
                                        {
                                            var pf = dFormat.Descendants<PatternFill>().First();
                                            // The differential format's fill colour is read from
                                            // its background colour and recorded as separate rgb,
                                            // theme and tint keys, each only when set.
                                            if (pf.BackgroundColor != null)
                                            {
                                                if (pf.BackgroundColor.Rgb != null)
                                                    values.Add("patternFill_Rgb", pf.BackgroundColor.Rgb.ToString());
                                                if (pf.BackgroundColor.Theme != null)
                                                    values.Add("patternFill_Theme", pf.BackgroundColor.Theme.ToString());
                                                if (pf.BackgroundColor.Tint != null)
                                                {
                                                    var tint = pf.BackgroundColor.Tint;
                                                    // Tint is rounded to two places, so a stored
                                                    // 0.39997558519241921 becomes 0.4, and only the
                                                    // first two decimals decide equality.
                                                    values.Add("patternFill_Tint", System.Math.Round(double.Parse(tint), 2));
                                                }
                                            }
                                        }
                                        //check font color
                                        if (dFormat.Descendants<Font>().Any())
                                        {
                                            // Builds one string from the font colour's theme
                                            // followed by its tint: theme 0 alone gives "0", and
                                            // theme 0 with tint -0.5 gives "0-0.5". An rgb font
                                            // colour contributes nothing in this branch, and a
                                            // font with no colour element adds no key.
                                            string fontcolor = "";
                                            var font = dFormat.Descendants<Font>().First();
                                            if (font != null)
                                            {
                                                var fColor = font.Color;
                                                if (fColor != null)
                                                {
                                                    if (fColor.Theme != null)
                                                        fontcolor += fColor.Theme.ToString();
                                                    if (fColor.Tint != null)
                                                        fontcolor += fColor.Tint.ToString();
                                                    values.Add("font color", fontcolor);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Fallback for when stage one recorded nothing: no sheet, no matching block,
                    // no rules, or a top rule whose inspected attributes were all absent. It
                    // checks the visible result instead. In each row, the larger of C and D must
                    // have font colour 白色 and fill FFFF0000; on a tie, both cells must.
                    if (!values.HasValues)
                    {
                        JObject cC = GetPrs.GetCellValue(ref doc, "北京", "C2:C367", true);
                        JObject cD = GetPrs.GetCellValue(ref doc, "北京", "D2:D367", true);
                        JObject cFrontColor = GetPrs.GetCellFontColor(ref doc, "北京", "C2:D367");
                        // flag stays 99 while every examined row passes and becomes 1 at the first
                        // failing row. Both passes and the final write test only for the value 1.
                        int flag = 99;
                        foreach (KeyValuePair<string, JToken> cellValueC in cC)
                        {
                            // The partner cell comes from swapping C for D in the key, so C17
                            // pairs with D17. A row with no D value is skipped and cannot fail.
                            string cellReference = cellValueC.Key.ToString().Replace("C", "D");
                            if (cD[cellReference] != null)
                            {
                                try
                                {
                                    // Font pass. With C=85 and D=60, the C cell must report 白色;
                                    // with C=40 and D=70, the D cell must; with 55 and 55, both
                                    // must. A cell missing from cFrontColor counts as not 白色.
                                    if (double.Parse(cellValueC.Value.ToString()) > double.Parse(cD[cellReference].ToString()))
                                    {
                                        if (cFrontColor[cellValueC.Key] == null || cFrontColor[cellValueC.Key].ToString() != "白色")
                                        {
                                            flag = 1;
                                            break;
                                        }
                                    }
                                    else if (double.Parse(cellValueC.Value.ToString()) < double.Parse(cD[cellReference].ToString()))
                                    {
                                        if (cFrontColor[cellReference] == null || cFrontColor[cellReference].ToString() != "白色")
                                        {
                                            flag = 1;
                                            break;
                                        }
                                    }
                                    else if (double.Parse(cellValueC.Value.ToString()) == double.Parse(cD[cellReference].ToString()))
                                    {

                                        if (cFrontColor[cellReference] != null && cFrontColor[cellReference].ToString() == "白色" && cFrontColor[cellValueC.Key] != null && cFrontColor[cellValueC.Key].ToString() == "白色")
                                            continue;
                                        else
                                        {
                                            flag = 1;
                                            break;
                                        }

                                    }
                                }
                                catch { values.Add("catch", false); break; }
                            }
                        }
                        // The fill pass runs only when no row failed the font pass.
                        if (flag != 1)
                        {
                            JObject ishFill = new JObject();
                            if (sheet != null)
                            {

                                // Builds a map from every reference in C2:D367 to its fill.
                                // StyleIndex picks a cellXfs entry, its FillId picks a fill, and
                                // the pattern fill's foreground RGB is taken. A cell with no
                                // style, no pattern fill or no such colour keeps "none". Because
                                // every reference gets an entry, lookups inside the range never
                                // return null.
                                foreach (string cellRefer in Common.GetCellReferences("C2:D367"))
                                {
                                    string cellFill = "none";
                                    Cell cell = Common.GetCell(ref sheet, cellRefer);
                                    if (cell != null)
                                    {
                                        if (cell.StyleIndex != null)
                                        {
                                            int cellStyleId = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            // Both indices are zero-based positions. An index past
                                            // the end makes ElementAt throw, which ends the point
                                            // in its catch.
                                            int cellfillId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellStyleId).FillId.ToString());
                                            if (stylesheet.Fills != null)
                                            {
                                                Fill cellFillx = stylesheet.Fills.Elements<Fill>().ElementAt(cellfillId);
                                                if (cellFillx.PatternFill != null)
                                                {
                                                    // Requires a background colour element to exist but
                                                    // reads the foreground RGB, which is where a solid
                                                    // fill keeps its colour. A theme-only colour yields
                                                    // no RGB and stays "none".
                                                    if (cellFillx.PatternFill.BackgroundColor != null && cellFillx.PatternFill.ForegroundColor.Rgb != null)
                                                        cellFill = cellFillx.PatternFill.ForegroundColor.Rgb.ToString();
                                                }
                                            }
                                        }

                                    }
                                    ishFill.Add(cellRefer, cellFill);
                                }
                                // Fill pass, with the same row logic as the font pass: the larger
                                // cell, or both cells on a tie, must have fill FFFF0000. These
                                // strings come straight from the stylesheet without a # prefix,
                                // whereas the later fallbacks compare GetPrs font colours with
                                // #FFFF0000.
                                foreach (KeyValuePair<string, JToken> cellValueC in cC)
                                {
                                    string cellReference = cellValueC.Key.ToString().Replace("C", "D");
                                    if (cD[cellReference] != null)
                                    {
                                        try
                                        {
                                            if (double.Parse(cellValueC.Value.ToString()) > double.Parse(cD[cellReference].ToString()))
                                            {
                                                if (ishFill[cellValueC.Key] != null && ishFill[cellValueC.Key].ToString() == "FFFF0000")
                                                    continue;
                                                else
                                                {
                                                    Console.WriteLine("p");
                                                    flag = 1;
                                                    break;
                                                }
                                            }
                                            else if (double.Parse(cellValueC.Value.ToString()) < double.Parse(cD[cellReference].ToString()))
                                            {
                                                if (ishFill[cellReference] != null && ishFill[cellReference].ToString() == "FFFF0000")
                                                    continue;
                                                else
                                                {
                                                    flag = 1;
                                                    break;
                                                }
                                            }
                                            else if (double.Parse(cellValueC.Value.ToString()) == double.Parse(cD[cellReference].ToString()))
                                            {

                                                if (ishFill[cellReference] != null && ishFill[cellReference].ToString() == "FFFF0000" && ishFill[cellValueC.Key] != null && ishFill[cellValueC.Key].ToString() == "FFFF0000")
                                                    continue;
                                                else
                                                {
                                                    Console.WriteLine("i");
                                                    flag = 1;
                                                    break;
                                                }
                                            }
                                        }
                                        catch { values.Add("catch", false); break; }
                                    }
                                }
                            }
                        }
                        // Reached when neither pass failed, which includes a sheet with no C
                        // values to compare. The keys written match what stage one yields for an
                        // expression rule with a matching first formula, a dxf fill of FFFF0000
                        // and font theme 0. A sheet coloured correctly by hand can therefore
                        // produce the same values as a rule.
                        if (flag != 1)
                        {
                            values.Add("type", "expression");
                            values.Add("formula0", true);
                            values.Add("patternFill_Rgb", "FFFF0000");
                            values.Add("font color", "0");
                        }

                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表中同一天PM2.5与PM10数值较大的单元格应设置填充颜色为“红色”，字体颜色为“白色，背景1”"); sp1.setSolution("步骤1：选中“北京”工作表中的数据区域C2:D367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=C2=MAX($C2:$D2)”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“白色，背景1”，填充色为“红色”，点击“确定”。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表中，C、D两列数值较大的单元格颜色未填充为红色、字体颜色设置为“白色，背景1”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.7异常(" + e.Message + ")");
            }
            try
            {
                JArray formula = new JArray("AND($C2>100,$D2>100)", "AND($D2>100,$C2>100)");
                // Same two-stage pattern for 上海 over A2:J367, this time for a rule that turns a
                // whole row red when both C and D exceed 100. This version records no fill, and
                // its font colour string also appends rgb.
                ScorePoint sp1 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var sheet = Common.GetWorksheet(ref doc, "上海");
                    if (sheet != null)
                    {
                        // Whole-row range this time: the rule's sqref must satisfy isInRangess
                        // against A2:J367 rather than against the two data columns.
                        var container = sheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "A2:J367")).FirstOrDefault();
                        if (container != null)
                        {
                            var rules = container.Elements<ConditionalFormattingRule>();
                            if (rules.Any())
                            {
                                int priotity = int.Parse(rules.First().Priority.ToString());
                                foreach (ConditionalFormattingRule rule in rules)
                                {
                                    if (int.Parse(rule.Priority.ToString()) < priotity)
                                        priotity = int.Parse(rule.Priority.ToString());
                                }
                                // Same minimum-priority selection as in 4.2.1: only the rule with
                                // the lowest Priority value, the one evaluated first, is
                                // inspected.
                                var rule1 = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                if (rule1.Type != null)
                                {
                                    string type = rule1.Type.ToString();
                                    values.Add("type", type);
                                    if (rule1.Elements<DataBar>().Any())
                                    {
                                        var dataBar = rule1.Elements<DataBar>().FirstOrDefault();
                                        if (dataBar.ShowValue != null)
                                            values.Add("ShowValue", dataBar.ShowValue.ToString());
                                    }
                                }
                                if (rule1.Operator != null)
                                {
                                    string op = rule1.Operator.ToString();
                                    values.Add("operator", op);
                                }
                                if (rule1.Rank != null)
                                {
                                    values.Add("rank", rule1.Rank.ToString());
                                }
                                if (rule1.Elements<Formula>().Any())
                                {
                                    for (int i = 0; i < rule1.Elements<Formula>().Count(); i++)
                                    {
                                        string formulaN = rule1.Elements<Formula>().ElementAt(i).Text;
                                        // Accepts the AND in either operand order, exactly as
                                        // stored: no leading equals sign, this spacing and this
                                        // case.
                                        if (formulaN == "AND($C2>100,$D2>100)" || formulaN == "AND($D2>100,$C2>100)")
                                            values.Add("formula" + i.ToString(), true);
                                    }

                                }
                                if (rule1.FormatId != null)
                                {
                                    int formatId = int.Parse(rule1.FormatId.ToString());
                                    Console.WriteLine(formatId);
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats != null)
                                    {
                                        // Only the font of this differential format is inspected;
                                        // any fill the rule sets is not recorded.
                                        DifferentialFormat dFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                        //check color
                                        if (dFormat.Descendants<Font>().Any())
                                        {
                                            var font = dFormat.Descendants<Font>().First();
                                            string fontcolor = "";
                                            if (font != null)
                                            {
                                                var fColor = font.Color;
                                                if (fColor != null)
                                                {
                                                    // Concatenates theme, tint and rgb in that order. A
                                                    // dxf font with only rgb FFFF0000 gives exactly
                                                    // "FFFF0000", the same text the fallback writes.
                                                    if (fColor.Theme != null)
                                                        fontcolor += fColor.Theme.ToString();
                                                    if (fColor.Tint != null)
                                                        fontcolor += fColor.Tint.ToString();
                                                    if (fColor.Rgb != null)
                                                        fontcolor += fColor.Rgb.ToString();
                                                    values.Add("font color", fontcolor);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (!values.HasValues)
                    {
                        //special method
                        JObject cellValueC = GetPrs.GetCellValue(ref doc, "上海", "C2:C367", true).DeepClone() as JObject;
                        JObject cellValueD = GetPrs.GetCellValue(ref doc, "上海", "D2:D367", true).DeepClone() as JObject;
                        // Font colours for both columns are read once and looked up by cell
                        // reference, the same keys the C and D value objects use.
                        JObject cellColorRGB = GetPrs.GetCellFontColor(ref doc, "上海", "C2:D367");
                        int flag = 99;
                        foreach (KeyValuePair<string, JToken> cellValueC1 in cellValueC)
                        {
                            string cellReference = cellValueC1.Key.ToString().Replace("C", "D");

                            if (cellValueD[cellReference] != null)
                            {
                                try
                                {
                                    // Only rows where both values exceed 100 are examined, and
                                    // there both cells must report #FFFF0000. C=120 with D=150
                                    // needs both cells red. C=120 with D=80 is skipped, and C=100
                                    // is not above 100, so that row is skipped too. Columns other
                                    // than C and D are not inspected.
                                    if (double.Parse(cellValueC1.Value.ToString()) > 100 && double.Parse(cellValueD[cellReference].ToString()) > 100)
                                    {
                                        if (cellColorRGB[cellReference] != null && cellColorRGB[cellReference].ToString() == "#FFFF0000" && cellColorRGB[cellValueC1.Key] != null && cellColorRGB[cellValueC1.Key].ToString() == "#FFFF0000")
                                        { continue; }

                                        else { flag = 1; break; }
                                    }
                                }
                                catch { values.Add("catch", false); break; }
                            }
                        }
                        // Written when no examined row failed, including when no row has both
                        // values above 100.
                        if (flag != 1)
                        {
                            values.Add("type", "expression");
                            values.Add("formula0", true);
                            values.Add("font color", "FFFF0000");
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表中当PM2.5与PM10数值都大于100时，该行记录的字体颜色应修改为“红色”"); sp1.setSolution("步骤1：选中“上海”工作表中的数据区域A2:J367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=AND($C2>100,$D2>100))”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“红色”，点击“确定”。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表中，某天PM2.5和PM10的数值都大于100的整行文本颜色未设置为“红色”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.8异常(" + e.Message + ")");
            }

            try
            {
                JArray formula = new JArray("AND(WEEKDAY($A2,2)>5,$B2>AVERAGE(B$2:$B$367))", "AND(WEEKDAY($A2,2)>5,$B2>AVERAGE($B$2:$B$367))");
                // Two-stage check for 广州, for a rule that turns rows red when they fall on a
                // weekend and have AQI above the yearly mean. Stage one accepts three formula
                // spellings: B$2 or $B$2 as the first cell of AVERAGE, and a >=6 weekday test with
                // $B$2.
                ScorePoint sp1 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    //condition: AND(weekday($A2,2)>5,$B2>average($B$2:$B$367))
                    var sheet = Common.GetWorksheet(ref doc, "广州");
                    if (sheet != null)
                    {
                        // The rule must apply to A2:J367 as judged by isInRangess, so a rule
                        // placed on column B alone is not found by this search.
                        var container = sheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "A2:J367")).FirstOrDefault();
                        if (container != null)
                        {
                            var rules = container.Elements<ConditionalFormattingRule>();
                            if (rules.Any())
                            {
                                int priotity = int.Parse(rules.First().Priority.ToString());
                                foreach (ConditionalFormattingRule rule in rules)
                                {
                                    if (int.Parse(rule.Priority.ToString()) < priotity)
                                        priotity = int.Parse(rule.Priority.ToString());
                                }
                                var rule1 = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                if (rule1.Type != null)
                                {
                                    string type = rule1.Type.ToString();
                                    values.Add("type", type);
                                    if (rule1.Elements<DataBar>().Any())
                                    {
                                        var dataBar = rule1.Elements<DataBar>().FirstOrDefault();
                                        if (dataBar.ShowValue != null)
                                            values.Add("ShowValue", dataBar.ShowValue.ToString());
                                    }
                                }
                                if (rule1.Operator != null)
                                {
                                    string op = rule1.Operator.ToString();
                                    values.Add("operator", op);
                                }
                                if (rule1.Rank != null)
                                {
                                    values.Add("rank", rule1.Rank.ToString());
                                }
                                if (rule1.Elements<Formula>().Any())
                                {
                                    for (int i = 0; i < rule1.Elements<Formula>().Count(); i++)
                                    {
                                        string formulaN = rule1.Elements<Formula>().ElementAt(i).Text;
                                        Console.WriteLine(formulaN);
                                        // Exact-text match against the three accepted spellings;
                                        // the leading equals sign shown in the solution is not
                                        // part of the stored formula.
                                        if (formulaN == "AND(WEEKDAY($A2,2)>5,$B2>AVERAGE(B$2:$B$367))" || formulaN == "AND(WEEKDAY($A2,2)>5,$B2>AVERAGE($B$2:$B$367))" || formulaN == "AND(WEEKDAY($A2,2)>=6,$B2>AVERAGE($B$2:$B$367))")
                                            values.Add("formula" + i.ToString(), true);
                                    }

                                }
                                if (rule1.FormatId != null)
                                {
                                    int formatId = int.Parse(rule1.FormatId.ToString());
                                    Console.WriteLine(formatId);
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats != null)
                                    {
                                        DifferentialFormat dFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                        //check color
                                        if (dFormat.Descendants<Font>().Any())
                                        {
                                            var font = dFormat.Descendants<Font>().First();
                                            string fontcolor = "";
                                            if (font != null)
                                            {
                                                var fColor = font.Color;
                                                if (fColor != null)
                                                {
                                                    if (fColor.Theme != null)
                                                        fontcolor += fColor.Theme.ToString();
                                                    if (fColor.Tint != null)
                                                        fontcolor += fColor.Tint.ToString();
                                                    if (fColor.Rgb != null)
                                                        fontcolor += fColor.Rgb.ToString();
                                                    values.Add("font color", fontcolor);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Fallback: recomputes the mean of column B and requires red font in column B
                    // for entries the counter below treats as weekend days with a value above that
                    // mean.
                    if (!values.HasValues)
                    {//special condition
                     //条件；判断周末 & AQI指数大于广州的全年平均值
                        JObject cB = GetPrs.GetCellValue(ref doc, "广州", "B2:B367", true).DeepClone() as JObject;
                        double averageValue = 0;
                        double sum = 0;
                        foreach (KeyValuePair<string, JToken> value in cB)
                        {
                            try
                            {
                                sum += double.Parse(value.Value.ToString());
                            }
                            catch { values.Add("catch", false); break; }
                        }
                        // The divisor is the constant 367, not the number of values read: a sum of
                        // 36,700 gives 100. A value that will not parse stops the summing at that
                        // entry and records catch=false.
                        averageValue = sum / 367;
                        // Font colours are read only for column B, so the rest of each row is not
                        // checked by the fallback.
                        JObject fColor = GetPrs.GetCellFontColor(ref doc, "广州", "B2:B367");
                        int flag = 99;
                        // The counter stands in for reading dates from column A. It starts at 5
                        // for the first entry, marks entries whose count is 6 or 7, then
                        // increments and wraps from 8 to 1. Entries one to ten get 5, 6, 7, 1, 2,
                        // 3, 4, 5, 6, 7, so entries 2, 3, 9 and 10 are examined, then each pair
                        // seven entries later. It relies on cB listing one entry per row, in row
                        // order, with no gaps.
                        int count = 5;
                        foreach (KeyValuePair<string, JToken> cellValueB in cB)
                        {
                            if (count == 6 || count == 7)
                            {
                                try
                                {
                                    // An examined entry above the mean must report #FFFF0000 in
                                    // column B; at or below the mean, it passes whatever its
                                    // colour.
                                    if (double.Parse(cellValueB.Value.ToString()) > averageValue)
                                    {
                                        if (fColor[cellValueB.Key] == null || fColor[cellValueB.Key].ToString() != "#FFFF0000")
                                        {
                                            flag = 1;
                                            break;
                                        }
                                    }
                                }
                                catch { values.Add("catch", false); break; }
                            }
                            count++;
                            if (count == 8)
                                count = 1;
                        }
                        // Written when no examined entry failed. A parse error in this loop
                        // records catch=false and stops the loop without setting flag.
                        if (flag != 1)
                        {
                            values.Add("type", "expression");
                            values.Add("formula0", true);
                            values.Add("font color", "FFFF0000");
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表中AQI指数大于广州市AQI的全年平均值且为周末时，所在行的字体颜色应修改为“红色”"); sp1.setSolution("步骤5：选中“广州”工作表中的数据区域A2:J367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=AND(weekday($A2,2)>5,$B2>average($B$2:$B$367))”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“红色”，点击“确定”。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表中，某天为周末，且AQI指数大于广州市AQI指数的全年平均值的记录的整行文本颜色未设置为红色"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.9异常(" + e.Message + ")");
            }


            try
            {
                ScorePoint sp1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Records noprotect only when the workbook has no workbookProtection element.
                    // Any protection element, whatever its settings, leaves the key absent.
                    var wbProtection = doc.WorkbookPart.Workbook.WorkbookProtection;
                    if (wbProtection == null) values.Add("noprotect", true);
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("应取消保护工作簿"); sp1.setSolution(" "); sp1.setTotalScore(0.5); sp1.setWrongInfoTemplet("当前未取消保护工作簿"); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
            }

            try
            {
                // CheckSheetName compares sheet names between the two workbooks. The arguments 1
                // and 4 are handed to CheckPrs as given; point 6.8.1 calls it with 5 and 5.
                ScorePoint sp1 = new ScorePoint("5.2", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, 1, 4, CheckPrs.CheckMode.Equal)); sp1.setDescription("Excel.xlsx中，工作表标签顺序应修改为“北京”“上海”“广州”“空气质量指数说明”"); sp1.setSolution("步骤1：切换到“文件”选项卡，单击“信息”组中的“保护工作簿”下拉按钮，在下拉列表中，点击“保护工作簿结构”选项。步骤2：选中“北京”数据表标签，按住鼠标左键，将“北京”数据表标签拖至最左侧。用同样的方法，按照题目要求拖动数据表标签。"); sp1.setTotalScore(0.4); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前工作表标签的顺序设置错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
            }

            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Records presence only: pivot when GetPivotTableLocation returns a non-empty
                    // result for 月均值, and chart when chart 1 on that sheet has a position. Neither
                    // the location nor the content is compared here.
                    var ptExistpivot = GetPrs.GetPivotTableLocation(ref doc, "月均值", "", false, false);
                    var chartExist = GetPrs.GetChartPosition(ref doc, "月均值", 1);
                    if (ptExistpivot.HasValues)
                        values.Add("pivot", true);
                    if (chartExist.HasValues)
                        values.Add("chart", true);


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，应存在数据透视表与数据透视图"); sp1.setSolution(" "); sp1.setTotalScore(0.5); sp1.setWrongInfoTemplet("当前“月均值”工作表中，不存在数据透视表或数据透视图"); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1.1异常!(" + e.Message + ")");
            }

            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Reads the source of the first pivot table on 月均值. For a
                    // multiple-consolidation cache, it records each source range and the sorted
                    // page item names.
                    var sheet = Common.GetWorksheet(ref doc, "月均值");
                    if (sheet != null)
                    {
                        var wPart = sheet.WorksheetPart;
                        // At least one pivot table part is needed, and only the first one
                        // enumerated is used.
                        if (wPart.PivotTableParts.Count() >= 1)
                        {
                            PivotTablePart pivotPart = null;
                            if (wPart != null)
                                foreach (var ptPart in wPart.PivotTableParts)
                                {
                                    var pt = ptPart.PivotTableDefinition;
                                    pivotPart = ptPart;
                                    break;
                                }
                            if (pivotPart != null)
                            {
                                // Consolidation is read without a null test, so a cache built from
                                // a single worksheet range throws here and the point ends in its
                                // catch.
                                var cacheSource = pivotPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheSource;
                                if (cacheSource != null)
                                {
                                    // Both page fields and range sets must exist; a consolidation
                                    // lacking either records nothing.
                                    var page = cacheSource.Consolidation.Pages;
                                    var rangeSets = cacheSource.Consolidation.RangeSets;
                                    if (rangeSets != null && page != null)
                                    {
                                        var rangSeta = rangeSets.Elements<RangeSet>();
                                        // Only the first page field is read; its items are the
                                        // names given to the source ranges.
                                        var pagea = page.Elements<Page>().First();

                                        // With no page items, nothing is recorded, not even the
                                        // range sets.
                                        if (pagea.Elements<PageItem>().Any())
                                        {
                                            ArrayList items = new ArrayList();
                                            var pages = pagea.Elements<PageItem>();
                                            int count = 0;
                                            // Each range set adds its sheet name as the key and
                                            // its reference as the value, for example 北京 →
                                            // A1:B367. A second range on the same sheet would hit
                                            // JObject.Add's duplicate-key exception. count is not
                                            // advanced in this loop, so it is still 0 below.
                                            foreach (RangeSet rang in rangSeta)
                                            {
                                                var pagex = pages.ElementAt(count);
                                                values.Add(rang.Sheet.Value.ToString(), rang.Reference.Value.ToString());
                                            }
                                            foreach (PageItem pageitem in pages)
                                            {
                                                items.Add(pageitem.Name.ToString());
                                            }
                                            // Sorting with the default comparer removes any
                                            // dependence on the order in which the names were
                                            // entered. count then numbers them page0, page1,
                                            // page2.
                                            items.Sort();
                                            foreach (string item in items)
                                                values.Add("page" + count++, item);
                                        }

                                    }

                                }
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视表及数据透视图的数据来源应为“北京”、“上海”、“广州”三张工作表的A1:B367区域，且数据透视表页字段应为表名"); sp1.setSolution("步骤1：打开考生文件夹下的示例图片“数据透视表和数据透视图.png”，参考示例图片进行相应的设置。切换到“文件”选项卡，单击“选项”按钮，在弹出的对话框中，选择点击“自定义功能区”，在“从下列位置选择命令”下拉列表中，选择“所有命令”，在“所有命令”中找到“数据透视表和数据透视图向导”；点击右侧的“新建组”，再选中左侧的“数据透视表和数据透视图向导”，点击“添加”按钮，将“数据透视表和数据透视图向导”添加到“插入”选项卡下，点击“确定”。步骤2：点击“数据透视表和数据透视图向导”按钮，在弹出的对话框中选择“多重合并计算数据区域”和“数据透视图（及数据透视表）”，点击“下一步”。在弹出的新的对话框中，选择“自定义页字段”，点击“下一步”。步骤3：在弹出的对话框中，依次添加“北京”、“上海”和“广州”三个工作表中的所有数据区域。指定字段数目为1，依次选择区域，并在“字段1”文本框中输入对应的字段名“北京”、“广州”、“上海”，点击“下一步”。步骤4：在弹出的对话框中，选择“新工作表”选项，点击“完成”。步骤5：选中数据透视表中B5单元格，单击鼠标右键，在下拉列表中，点击“值汇总依据”中的“求平均值”选项。步骤6：点击数据透视表中的“列标签”下拉按钮，在下拉列表中，只勾选“AQI指数”选项，点击“确定”。步骤7：选中数据透视表中的任一数据区域，单击鼠标右键，在下拉列表中点击“数据透视表选项”。在弹出的对话框中，找到“汇总与筛选”，取消对“显示行总计”和“显示列总计”的勾选，点击“确定”。步骤8：选中数据透视表中A5单元格，单击鼠标右键，在下拉列表中点击“创建组”选项。在弹出的对话框中，选择“月”，点击“确定”。步骤9：选中数据透视表中B5:B16数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”，在弹出的对话中选择“数值”，将小数位数修改为0，点击“确定”。步骤10：选中数据透视表中的A1单元格，在编辑栏中将名称修改为“城市”，点击“确定”。使用同样的方法，参考示例图片，修改其余单元格的名称。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视表的数据来源错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
            }

            try
            {
                // CheckPivotTableLocation compares the pivot table's location on 月均值 with the
                // answer workbook. The empty string and the two false flags are passed through
                // unchanged.
                ScorePoint sp1 = new ScorePoint("6.1.3", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "月均值", "", false, false, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视表应置于A1:B16单元格区域"); sp1.setSolution("步骤1：打开考生文件夹下的示例图片“数据透视表和数据透视图.png”，参考示例图片进行相应的设置。切换到“文件”选项卡，单击“选项”按钮，在弹出的对话框中，选择点击“自定义功能区”，在“从下列位置选择命令”下拉列表中，选择“所有命令”，在“所有命令”中找到“数据透视表和数据透视图向导”；点击右侧的“新建组”，再选中左侧的“数据透视表和数据透视图向导”，点击“添加”按钮，将“数据透视表和数据透视图向导”添加到“插入”选项卡下，点击“确定”。步骤2：点击“数据透视表和数据透视图向导”按钮，在弹出的对话框中选择“多重合并计算数据区域”和“数据透视图（及数据透视表）”，点击“下一步”。在弹出的新的对话框中，选择“自定义页字段”，点击“下一步”。步骤3：在弹出的对话框中，依次添加“北京”、“上海”和“广州”三个工作表中的所有数据区域。指定字段数目为1，依次选择区域，并在“字段1”文本框中输入对应的字段名“北京”、“广州”、“上海”，点击“下一步”。步骤4：在弹出的对话框中，选择“新工作表”选项，点击“完成”。步骤5：选中数据透视表中B5单元格，单击鼠标右键，在下拉列表中，点击“值汇总依据”中的“求平均值”选项。步骤6：点击数据透视表中的“列标签”下拉按钮，在下拉列表中，只勾选“AQI指数”选项，点击“确定”。步骤7：选中数据透视表中的任一数据区域，单击鼠标右键，在下拉列表中点击“数据透视表选项”。在弹出的对话框中，找到“汇总与筛选”，取消对“显示行总计”和“显示列总计”的勾选，点击“确定”。步骤8：选中数据透视表中A5单元格，单击鼠标右键，在下拉列表中点击“创建组”选项。在弹出的对话框中，选择“月”，点击“确定”。步骤9：选中数据透视表中B5:B16数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”，在弹出的对话中选择“数值”，将小数位数修改为0，点击“确定”。步骤10：选中数据透视表中的A1单元格，在编辑栏中将名称修改为“城市”，点击“确定”。使用同样的方法，参考示例图片，修改其余单元格的名称。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视表未置于A1:B16单元格区域"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
            }
            try
            {
                // Compares the text of the twelve cells A5:A16 with the answer workbook.
                ScorePoint sp1 = new ScorePoint("6.1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A5:A16", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“月均值”工作表中，数据透视表A5:A16区域单元格的值应与参考答案一致"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视表A5:A16区域与参考答案不一致"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var sheet = Common.GetWorksheet(ref doc, "月均值");
                    if (sheet != null)
                    {
                        var wPart = sheet.WorksheetPart;
                        if (wPart.PivotTableParts.Count() >= 1)
                        {
                            // Reads the data fields of the first pivot table. A field with an
                            // explicit subtotal adds i+dataFieldSubTotal, for example
                            // 0dataFieldSubTotal = average. The format's default subtotal is sum,
                            // which is stored without the attribute, so a field left at sum adds
                            // nothing.
                            var data = wPart.PivotTableParts.ElementAt(0).PivotTableDefinition.DataFields;
                            if (data != null)
                                for (int i = 0; i < data.Count(); i++)
                                {
                                    var ps = data.Elements<DataField>().ElementAt(i);
                                    if (ps.Subtotal != null)
                                    {
                                        values.Add(i + "dataFieldSubTotal", ps.Subtotal.ToString());
                                    }
                                }
                        }
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视表B5:B16区域单元格值汇总依据应为“平均值”"); sp1.setSolution("同上"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视表B5:B16区域单元格值汇总依据错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1.5异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // The pivot location result only gates the check; with no pivot table, nothing
                    // is recorded. A1:A16 and A4:C4 are scanned for cells containing 总计, and the
                    // single key is true only when neither scan finds one.
                    var chartExist = GetPrs.GetPivotTableLocation(ref doc, "月均值", "", false, false);
                    var cA = GetPrs.GetCellValue(ref doc, "月均值", "A1:A16", true).DeepClone() as JObject;
                    JObject excepetA = new JObject();
                    var cAColumn = GetPrs.GetCellValue(ref doc, "月均值", "A4:C4", true).DeepClone() as JObject;
                    JObject exceptAColumn = new JObject();
                    if (chartExist.HasValues)
                    {
                        foreach (KeyValuePair<string, JToken> value in cA)
                        {
                            if (value.Value.ToString().Contains("总计"))
                            {
                                exceptAColumn.Add("汇总", true);
                                break;
                            }
                        }
                        foreach (KeyValuePair<string, JToken> value in cAColumn)
                        {
                            if (value.Value.ToString().Contains("总计"))
                            {
                                excepetA.Add("汇总", true);
                                break;
                            }
                        }
                        if (!excepetA.HasValues && !exceptAColumn.HasValues)
                            values.Add("行和列禁用", true);
                        else
                            values.Add("行和列禁用", false);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视表应不显示“行总计”和“列总计”"); sp1.setSolution("同上"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视表未设置对总计行和列禁用"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1.7异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // A cell earns true when its format code has no decimal point: 0 and #,##0
                    // pass, 0.0 fails, and General also passes because it contains no dot.
                    foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellsNumberingFormatCode(ref doc, "月均值", new string[] { "B5:B16" }))
                    {
                        if (!cell.Value.ToString().Contains("."))
                            values.Add(cell.Key, true);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视表B5:B16区域单元格数值小数位数应修改为“0”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，“B5:B16”单元格的数值格式未设置保留0位小数"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
            }
            try
            {
                // Cell text comparison against the answer workbook for the renamed pivot label in
                // A1; 6.1.9 and 6.1.10 repeat it for A3 and A4.
                ScorePoint sp1 = new ScorePoint("6.1.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A1", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“月均值”工作表中，A1单元格应为“城市”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，A1单元格内容未修改为“城市”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A3", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“月均值”工作表中，A3单元格应为“月平均值”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，A3单元格内容未修改为“月平均值”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.1.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A4", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“月均值”工作表中，A4单元格应为“月份”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，A4单元格内容未修改为“月份”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
            }
            try
            {
                // Compares the position of chart 1 on 月均值. The numbers 0, 99, 0 and 99 are passed
                // through to CheckChartPosition unchanged.
                ScorePoint sp1 = new ScorePoint("6.2.1", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99)); sp1.setDescription("“月均值”工作表中，数据透视图应置于C1:N16单元格区域"); sp1.setSolution("步骤1：拖动数据透视图，将其置于C1:N16，适当调整数据透视图大小。步骤2：选中数据透视图，切换到“数据透视图工具|设计”选项卡，点击“类型”组中的“更改图标类型”按钮。在弹出的对话框中，选择“带数据标记的折线图”，点击“确定”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的位置未置于“C1:N16”。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.7异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.2.2", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图类型应为“带数据标记的折线图”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的类型未修改为“带数据标记的折线图”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.8异常(" + e.Message + ")");
            }
            try
            {
                // Value-axis deletion check on chart 1 of 月均值; both integer arguments go to
                // CheckPrs as given.
                ScorePoint sp1 = new ScorePoint("6.3.1", CheckPrs.CheckChartValueAxisDelete(ref user_doc, ref answer_doc, "月均值", 1, 1, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图纵坐标轴应设置为“无”"); sp1.setSolution("步骤1：选中数据透视图，切换到“数据透视图工具|布局”选项卡，点击“坐标轴”组中的“坐标轴”下拉按钮，在下拉列表中选择“主要纵坐标轴”中的“无”选项；点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”选项；点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”选项。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，图表的纵坐标轴未设置为“无”。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.9异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.3.2", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图图例应设置为“无”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，图表的图例未设置为“无”。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Stores whatever the two gridline readers return, without interpreting it.
                    // The numbers 3, 1, 14 and 16 are passed to GetChartVMajorGridLines as given.
                    var hMajorG = GetPrs.GetChartHMajorGridLines(ref doc, "月均值", 1);
                    var vMajorG = GetPrs.GetChartVMajorGridLines(ref doc, "月均值", 3, 1, 14, 16);
                    values.Add("HmajorG", hMajorG);
                    values.Add("VmajorG", vMajorG);

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图网格线应设置为“无”"); sp1.setSolution("同上。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，图表的横网格线未设置为“无”"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.10异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Reads the marker of the first series of the first line chart in chart 1 on
                    // 月均值, and records its size and symbol values as text.
                    var sheet = Common.GetWorksheet(ref doc, "月均值");
                    if (sheet != null && sheet.WorksheetPart.DrawingsPart != null)
                    {
                        // Chart index 1 is resolved through Common.GetChartPart; the sheet must
                        // already have a drawings part for this to be reached.
                        ChartPart chart = Common.GetChartPart(sheet, 1);
                        if (chart != null)
                        {
                            // First throws when the chart has no plot area, ending the point in
                            // its catch. A plot area without a line chart or series records
                            // nothing.
                            var plotArea = chart.ChartSpace.Descendants<Ch.PlotArea>().First();
                            if (plotArea.Elements<Ch.LineChart>().Any())
                            {
                                var e = plotArea.Elements<Ch.LineChart>().First();
                                if (e.Elements<Ch.LineChartSeries>().Any())
                                {
                                    var lcs = e.Elements<Ch.LineChartSeries>().First();
                                    if (lcs != null)
                                    {
                                        Ch.Marker ma = lcs.Marker;
                                        if (ma != null)
                                        {
                                            if (ma.Size != null)
                                            {
                                                // Size and Symbol are recorded independently, so a
                                                // marker with only a symbol set yields just the
                                                // Symbol key.
                                                values.Add("Size", ma.Size.Val.ToString());
                                            }
                                            if (ma.Symbol != null)
                                            {
                                                values.Add("Symbol", ma.Symbol.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图数据标记类型为“实心圆圈”，大小为“7”"); sp1.setSolution("步骤1：选中数据透视图中的数据标记，单击鼠标右键，在下拉列表中选择“设置数据系列格式”选项。在弹出的对话框中，选中“数据标记选项”，点击“内置”选项，在“类型”下拉列表中选择圆形，调整圆形大小为7，点击“关闭”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，图表的折线图的数据标记类型和大小未设置正确。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.12异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Only the presence of a dataLabelPos entry is recorded, not which position it
                    // holds.
                    JObject dataLabels = GetPrs.GetChartDataLabels(ref doc, "月均值", 1, true, false, false, false, false, false, false, false, false, false);
                    if (dataLabels["dataLabelPos"] != null)
                        values.Add("datalabel", true);

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图数据标签应显示"); sp1.setSolution("步骤1：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“上方”。步骤2：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“其他数据标签选项”。在弹出的对话框中，点击“数字”，选择“类别”下的“自定义”选项，输入公式“[红色][>100]0;0”，点击“添加”，点击“关闭”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的数据标签未显示"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.13异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Only the numberingFormat entry of the data-label result is used; the boolean
                    // arguments go to GetChartDataLabels unchanged.
                    var dataLabels = GetPrs.GetChartDataLabels(ref doc, "月均值", 1, false, false, false, false, false, false, false, false, true, false);
                    if (dataLabels["numberingFormat"] != null)
                    {
                        string code = dataLabels["numberingFormat"].ToString();
                        // Number formats are stored with English colour keywords, so the
                        // solution's [红色][>100]0;0 is looked for as [Red][>100]. The no-dot rule
                        // keeps labels at zero decimals: [Red][>100]0;0 passes and
                        // [Red][>100]0.0;0 fails.
                        if (code.Contains("[Red][>100]") && !code.Contains("."))
                            values.Add("numberingFormat", true);
                    }

                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图数据标签值大于100时，标签字体颜色应为“红色”"); sp1.setSolution("步骤1：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“上方”。步骤2：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“其他数据标签选项”。在弹出的对话框中，点击“数字”，选择“类别”下的“自定义”选项，输入公式“[红色][>100]0;0”，点击“添加”，点击“关闭”。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的数据标签的数字格式设置错误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.14异常(" + e.Message + ")");
            }
            try
            {
                // CheckChartTitleStringRef compares the title reference of chart 1 on 月均值 between
                // the two workbooks.
                ScorePoint sp1 = new ScorePoint("6.6.1", CheckPrs.CheckChartTitleStringRef(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图图表标题应跟B1单元格一致"); sp1.setSolution("步骤1：选中数据透视图中的“AOI指数”文本框，在编辑栏中输入公式“=Sheet1!$B$1”。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的标题未设置随数据透视表B1单元格中所选择城市的变化而自动更新"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.15异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("6.7.1", CheckPrs.CheckChartSpaceExtension(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表中，数据透视图的所有按钮应修改为“隐藏”"); sp1.setSolution("步骤1：选中数据透视图中的任一按钮，单击鼠标右键，在下拉列表中点击“隐藏图表上的所有字段按钮”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，数据透视图的所有字段按钮未隐藏。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.16异常(" + e.Message + ")");
            }
            try
            {
                // Same sheet-name comparison as in 5.2, with arguments 5 and 5. Its description
                // links it to the chart points, which all look up 月均值 by name and so find nothing
                // until the sheet carries that name.
                ScorePoint sp1 = new ScorePoint("6.8.1", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, 5, 5, CheckPrs.CheckMode.Equal)); sp1.setDescription("Excel.xlsx中，应将“Sheet”重命名为“月均值”，且置于最右侧（需将该点完成后，才能检测到关于图表的操作）"); sp1.setSolution("步骤1：选中新建的“Sheet1”工作表标签，单击鼠标右键，在下拉列表中选择“重命名”，将“Sheet1”工作表标签重命名为“月均值”，并按住鼠标左键，将其拖动到最右侧。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，“月均值”工作表标签未置于最右方。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.17异常(" + e.Message + ")");
            }
            try
            {
                // Compares the text of B1, which the solution sets through the pivot table's
                // filter button.
                ScorePoint sp1 = new ScorePoint("6.9.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "B1", CheckPrs.CheckMode.Equal, true)); sp1.setDescription("“月均值”工作表中，数据透视图的最终显示应修改为“北京”"); sp1.setSolution("步骤1：点击数据透视表中B1的筛选按钮，在下拉列表中选择“北京”。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表中，“数据透视图”的最终显示城市未设置为“北京”。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.18异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Print titles are stored as the defined name _xlnm.Print_Titles. Its text
                    // must equal 广州!$1:$1 exactly, so a definition that also repeats columns, or
                    // any other spelling of the reference, does not match. The loop stops at the
                    // first match, so at most one key is added.
                    var workbook = doc.WorkbookPart.Workbook;
                    string definedValue = "广州!$1:$1";
                    string definedKey = "_xlnm.Print_Titles";
                    if (workbook.DefinedNames != null)
                    {
                        foreach (DocumentFormat.OpenXml.Spreadsheet.DefinedName defineName in workbook.DefinedNames)
                        {
                            if (defineName.Text.ToString() == definedValue && defineName.Name.ToString() == definedKey)
                            {
                                values.Add("definedName", true);
                                break;
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表中应设置标题行在打印时重复出现"); sp1.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表，标题行打印未设置。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var workbook = doc.WorkbookPart.Workbook;
                    // Same defined-name lookup, matching 北京!$1:$1.
                    string definedValue = "北京!$1:$1";
                    string definedKey = "_xlnm.Print_Titles";
                    if (workbook.DefinedNames != null)
                    {
                        foreach (DocumentFormat.OpenXml.Spreadsheet.DefinedName defineName in workbook.DefinedNames)
                        {
                            if (defineName.Text.ToString() == definedValue && defineName.Name.ToString() == definedKey)
                            {
                                values.Add("definedName", true);
                                break;
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表中应设置标题行在打印时重复出现"); sp1.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表，标题行打印未设置。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var workbook = doc.WorkbookPart.Workbook;
                    // Same defined-name lookup, matching 上海!$1:$1.
                    string definedValue = "上海!$1:$1";
                    string definedKey = "_xlnm.Print_Titles";
                    if (workbook.DefinedNames != null)
                    {
                        foreach (DocumentFormat.OpenXml.Spreadsheet.DefinedName defineName in workbook.DefinedNames)
                        {
                            if (defineName.Text.ToString() == definedValue && defineName.Name.ToString() == definedKey)
                            {
                                values.Add("definedName", true);
                                break;
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表中应设置标题行在打印时重复出现"); sp1.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表，标题行打印未设置。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Adds one entry per sheet, keyed by name and holding GetSheetDirection's
                    // JObject, so each sheet's orientation data is nested whole under its name.
                    string[] sheetNames = new string[] { "广州", "上海", "北京", "月均值", "空气质量指数说明" };
                    foreach (string sheetName in sheetNames)
                    {
                        JObject direction = GetPrs.GetSheetDirection(ref doc, sheetName);
                        values.Add(sheetName, direction);
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("Excel.xlsx中，所有工作表的纸张方向应修改为“横向”"); sp1.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。"); sp1.setTotalScore(0.5); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("“北京”工作表的纸张方向未设置为“横向”。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var sheet = Common.GetWorksheet(ref doc, "广州");
                    if (sheet != null)
                    {
                        if (sheet.SheetProperties != null)
                        {
                            var sp = sheet.SheetProperties;
                            // The presence of fitToPage is enough to record true; its value is not
                            // read.
                            if (sp.PageSetupProperties != null && sp.PageSetupProperties.FitToPage != null)
                                values.Add("fitToPage", true);
                        }
                        if (sheet.Elements<PageSetup>().Any())
                        {
                            var ps = sheet.Elements<PageSetup>().First();
                            if (ps.FitToWidth != null)
                                values.Add("fitToWidth", ps.FitToWidth.ToString());
                        }
                        // fitToWidth is omitted from the file when it holds its default of 1, so a
                        // missing value is filled in as "1". The null test also keeps Add from
                        // throwing on a key already recorded above.
                        if (values["fitToWidth"] == null)
                            values.Add("fitToWidth", "1");
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表应通过缩放设置使宽度不超过一页"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表未通过缩放设置使宽度不超过一页"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Same fit-to-page collector, applied to 北京.
                    var sheet = Common.GetWorksheet(ref doc, "北京");
                    if (sheet != null)
                    {
                        if (sheet.SheetProperties != null)
                        {
                            var sp = sheet.SheetProperties;
                            if (sp.PageSetupProperties != null && sp.PageSetupProperties.FitToPage != null)
                                values.Add("fitToPage", true);
                        }
                        if (sheet.Elements<PageSetup>().Any())
                        {
                            var ps = sheet.Elements<PageSetup>().First();
                            if (ps.FitToWidth != null)
                                values.Add("fitToWidth", ps.FitToWidth.ToString());
                        }
                        if (values["fitToWidth"] == null)
                            values.Add("fitToWidth", "1");
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表应通过缩放设置使宽度不超过一页"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表未通过缩放设置使宽度不超过一页"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Same fit-to-page collector, applied to 上海.
                    var sheet = Common.GetWorksheet(ref doc, "上海");
                    if (sheet != null)
                    {
                        if (sheet.SheetProperties != null)
                        {
                            var sp = sheet.SheetProperties;
                            if (sp.PageSetupProperties != null && sp.PageSetupProperties.FitToPage != null)
                                values.Add("fitToPage", true);
                        }
                        if (sheet.Elements<PageSetup>().Any())
                        {
                            var ps = sheet.Elements<PageSetup>().First();
                            if (ps.FitToWidth != null)
                                values.Add("fitToWidth", ps.FitToWidth.ToString());
                        }
                        if (values["fitToWidth"] == null)
                            values.Add("fitToWidth", "1");
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表应通过缩放设置使宽度不超过一页"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表未通过缩放设置使宽度不超过一页"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Same fit-to-page collector, applied to 空气质量指数说明.
                    var sheet = Common.GetWorksheet(ref doc, "空气质量指数说明");
                    if (sheet != null)
                    {
                        if (sheet.SheetProperties != null)
                        {
                            var sp = sheet.SheetProperties;
                            if (sp.PageSetupProperties != null && sp.PageSetupProperties.FitToPage != null)
                                values.Add("fitToPage", true);
                        }
                        if (sheet.Elements<PageSetup>().Any())
                        {
                            var ps = sheet.Elements<PageSetup>().First();
                            if (ps.FitToWidth != null)
                                values.Add("fitToWidth", ps.FitToWidth.ToString());
                        }
                        if (values["fitToWidth"] == null)
                            values.Add("fitToWidth", "1");
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“空气质量指数说明”工作表应通过缩放设置使宽度不超过一页"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“空气质量指数说明”工作表未通过缩放设置使宽度不超过一页"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Same fit-to-page collector, applied to 月均值.
                    var sheet = Common.GetWorksheet(ref doc, "月均值");
                    if (sheet != null)
                    {
                        if (sheet.SheetProperties != null)
                        {
                            var sp = sheet.SheetProperties;
                            if (sp.PageSetupProperties != null && sp.PageSetupProperties.FitToPage != null)
                                values.Add("fitToPage", true);
                        }
                        if (sheet.Elements<PageSetup>().Any())
                        {
                            var ps = sheet.Elements<PageSetup>().First();
                            if (ps.FitToWidth != null)
                                values.Add("fitToWidth", ps.FitToWidth.ToString());
                        }
                        if (values["fitToWidth"] == null)
                            values.Add("fitToWidth", "1");
                    }


                }, CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表应通过缩放设置使宽度不超过一页"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表未通过缩放设置使宽度不超过一页"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                // CheckFooter compares the footer of the named sheet with the answer workbook;
                // 7.3.2 to 7.3.5 repeat it for the other four sheets.
                ScorePoint sp1 = new ScorePoint("7.3.1", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "广州", CheckPrs.CheckMode.Equal)); sp1.setDescription("“广州”工作表的页脚正中位置应存在格式为“页码 of 总页数”的页码"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“广州”工作表的的页脚内容设置有误。"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.11异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.3.2", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "北京", CheckPrs.CheckMode.Equal)); sp1.setDescription("“北京”工作表的页脚正中位置应存在格式为“页码 of 总页数”的页码"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“北京”工作表的页脚内容设置有误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.9异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.3.3", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "上海", CheckPrs.CheckMode.Equal)); sp1.setDescription("“上海”工作表的页脚正中位置应存在格式为“页码 of 总页数”的页码"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“上海”工作表的页脚内容设置有误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.10异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.3.4", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "空气质量指数说明", CheckPrs.CheckMode.Equal)); sp1.setDescription("“空气质量指数说明”工作表的页脚正中位置应存在格式为“页码 of 总页数”的页码"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“空气质量指数说明”工作表的页脚内容设置有误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.12异常(" + e.Message + ")");
            }
            try
            {
                ScorePoint sp1 = new ScorePoint("7.3.5", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "月均值", CheckPrs.CheckMode.Equal)); sp1.setDescription("“月均值”工作表的页脚正中位置应存在格式为“页码 of 总页数”的页码"); sp1.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。"); sp1.setTotalScore(0.6); sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); sp1.setWrongInfoTemplet("当前“月均值”工作表的页脚内容设置有误"); result.Add(sp1.getResult()); totalScore += sp1.getUserScore();
                foreach (string temp in sp1.getWrongInfo())
                    wrongInfo.Add(temp);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.13异常(" + e.Message + ")");
            }
            
            // The answer workbook is closed inside its own branch and the user workbook in the
            // outer one, so each handle is closed only if it was opened. Setting them to null
            // leaves no disposed document in the fields.
            answer_doc.Close();
            answer_doc = null;
            }

            user_doc.Close();
            user_doc = null;
            }

            // Optional keys are added only when non-empty, so a run in which the user file failed
            // to open returns only OpenDocErrors, Score 0 and Style.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count is the number of completed points; points lost to exceptions are not counted.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are written on every run, even when no point ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Collector used by point 1.1 in place of a lambda. It ignores doc and reads only
        /// openDocErrors, so it writes the same File value for both workbooks whenever it is
        /// called.
        /// </summary>
        private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            if (openDocErrors.Any())
            {
                values.Add("File", false);
                return;
            }
            else
                values.Add("File", true);


        }
    }
}
