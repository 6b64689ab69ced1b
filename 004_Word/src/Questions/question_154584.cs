/*
 * Grades two submitted WPS text documents by comparing their table formatting with answer copies,
 * and returns the marks as a JSON object. Check opens the user and answer copies of the first
 * document and runs 19 scoring points on its table 1. It closes both, then does the same for the
 * second document with 8 scoring points on table 2. Each point builds a ScorePoint from a CheckPrs
 * comparison, picks a clearer error message from the user's extracted data, then adds its result
 * to data, its score to totalScore and its messages to wrongInfo, all instance fields shared
 * across the run. The answer copy is opened only after the user copy opens and is closed before
 * it, and a failed open skips every point for that document.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Holds running results in instance fields that Check never resets. Use a fresh instance for
    /// each Check call: a second call on the same object would add to the old totals, and
    /// result.Add would throw because the keys "Count", "Score" and "Style" already exist in
    /// result.
    /// </summary>
    class question_154584
    {
        /// <summary>
        /// Assembled only at the end of Check, after both documents have been graded, and returned
        /// as the whole grading output.
        /// </summary>
        JObject result = new JObject();                                                 // 创建一个JObject用来储存最后的结果
        /// <summary>
        /// Receives one entry per scoring point that gets as far as data.Add. Its Count is also
        /// reported as "Count", so a point whose setup throws earlier is missing from both.
        /// </summary>
        JArray data = new JArray();                                                     // 创建一个JArray用来储存打分点结果
        /// <summary>
        /// Passed by ref into every Common.Open call, for both the user and answer copies of both
        /// documents, so all open failures end up in this one array.
        /// </summary>
        JArray openDocErrors = new JArray();                                            // 创建一个JArray用来储存文档打开错误的结果
        /// <summary>
        /// Collects two kinds of text: the messages each ScorePoint reports through getWrongInfo,
        /// and the "评分点x.y异常" strings written by the catch blocks when a point throws.
        /// </summary>
        JArray wrongInfo = new JArray();                                                // 创建一个JArray用来储存文档错误信息
        /// <summary>
        /// Running sum of getUserScore over all completed points. The totals set in Check add up to
        /// 75 for the first document (eighteen points of 4 and one of 3) and 25 for the second, 100
        /// overall.
        /// </summary>
        private double totalScore = 0;                                                  // 得分

        /// <summary>
        /// The user and answer copies share this file name. Only the directory argument handed to
        /// Common.Open tells them apart.
        /// </summary>
        private const string user_file_1 = ("WPS文字1.docx");                           // 需要批改的第1个文档
        private const string answer_file_1 = ("WPS文字1.docx");                         // 标准答案的第1个文档

        /// <summary>
        /// Same file name for the user and answer copies of the second document; the directory
        /// passed alongside it decides which copy opens.
        /// </summary>
        private const string user_file_2 = ("WPS文字2.docx");                           // 需要批改的第2个文档
        private const string answer_file_2 = ("WPS文字2.docx");                         // 标准答案的第2个文档

        /// <summary>
        /// Filled by Common.Open through a ref parameter. It is only usable between that Open and
        /// the matching Common.Close, and every first-document point reads table 1 from it.
        /// </summary>
        private WordprocessingDocument user_doc_1;                                      // 用户第1次打开的文档
        /// <summary>
        /// Opened only after user_doc_1 opens successfully, and closed before user_doc_1 is closed.
        /// </summary>
        private WordprocessingDocument answer_doc_1;                                    // 标准答案文档

        /// <summary>
        /// Filled by Common.Open for the second document. Every second-document point reads table 2
        /// from it.
        /// </summary>
        private WordprocessingDocument user_doc_2;                                      // 用户第2次打开的文档
        /// <summary>
        /// Opened only inside the successful open of user_doc_2, and closed first when that block
        /// ends.
        /// </summary>
        private WordprocessingDocument answer_doc_2;                                    // 标准答案第2次打开的文档

        // available是评分系统的默认函数，用于判断程序是否可用
        public string Availability()
        {
            // The fixed string "available" is the whole contract of this method; it takes no input
            // and touches no state.
            return "available";
        }

        /// <summary>
        /// user_file_path and answer_file_path are each given to Common.Open together with a fixed
        /// file name. The returned object always has "Count", "Score" and "Style". It has "data",
        /// "OpenDocErrors" and "WrongInfo" only when those arrays are non-empty.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 检查WPS文字1涉及的批改点
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors)) // 打开用户文档
            {
                // The answer copy is opened only when the user copy opened. If it fails, no point
                // of the first document runs, and the user copy is still closed after this block.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors)) // 打开答案文档
                { 
                    // 1.1
                    try
                    {
                        // Point 1.1 compares paragraph text in table 1 cell by cell. The integer
                        // arguments line up with the description's 10 rows by 4 columns. The user
                        // data is keyed by cell labels of the form "row行col列".
                        ScorePoint scorePoint_2019 = new ScorePoint("1.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 1, 10, 4, new List<string> { "text" }, 1));
                        // The description, solution, score and marking mode are set before any
                        // message logic. The message logic below only replaces the wrong-info
                        // template and never changes the score.
                        scorePoint_2019.setDescription("WPS文字1.docx中，应存在一个10行4列的表格且表格中的内容正确");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        // This is the default message. It stays in place when neither
                        // cell-specific case below matches.
                        scorePoint_2019.setWrongInfoTemplet("当前插入的表格内容不正确");
                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // An empty object "{}" under the first cell's key is treated as "no
                            // table at all". The loop stops at the first matching key, so the
                            // order of keys in the user data decides which message wins.
                            if (pair.Key.ToString() == "1行1列" && pair.Value.ToString() == "{}")
                            {
                                // Replaces the default message. The break keeps a later key from
                                // overwriting this more specific message.
                                scorePoint_2019.setWrongInfoTemplet("当前不存在表格");
                                break;
                            }
                            else if (pair.Key.ToString() == "1行4列" && pair.Value.ToString() == "{}")
                            {
                                // Under "1行4列", an empty object means the first row has no fourth
                                // cell. The message then blames the column count instead of the
                                // cell content.
                                scorePoint_2019.setWrongInfoTemplet("插入的列数错误");
                                break;
                            }
                        }
                        // The same three steps close every point: store the point's result, add
                        // its score, and copy its messages. An exception in an earlier line skips
                        // all three.
                        data.Add(scorePoint_2019.getResult());                  // 获取评分点批改结果
                        // totalScore is a double, so the 3.5-point items in the second document
                        // add up exactly to 0.5 steps.
                        totalScore += scorePoint_2019.getUserScore();           // 累加评分点
                        // Messages are copied one by one so that wrongInfo stays a flat array of
                        // strings across all points.
                        foreach (string info in scorePoint_2019.getWrongInfo()) // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the exception message is kept. The point leaves no entry in data
                        // and adds nothing to totalScore, so later points still run.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }

                    // 1.2
                    try
                    {
                        // Point 1.2 compares vMerge_val on the column-3 cells of table 1, the
                        // attribute that holds a vertical merge. No custom message logic follows,
                        // so the fixed template is the only possible message.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.2", CheckPrs.CheckTableCellsProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 3, 10, 3, new List<string> { "vMerge_val" }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，应将表格里的第3列所有单元格合并为一个单元格");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格里第3列的所有单元格未合并");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Same handling as the other catches: one line with the point number and
                        // the exception text.
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    // 1.3
                    try
                    {
                        // Point 1.3 reads three shading attributes from the same column-3 cells as
                        // 1.2. Under the all-must-match mode, a wrong value in any one of shd_val,
                        // shd_fill or shd_themeFill fails the point.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.3", CheckPrs.CheckTableCellsProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 3, 10, 3, new List<string> { "shd_val", "shd_fill", "shd_themeFill" }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，合并单元格的底纹应设置为“钢蓝，着色5”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前合并单元格的底纹未设置为“钢蓝，着色5”");
                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // An empty object for any cell means no shading attributes were read
                            // there. The message then says the shading was not changed at all,
                            // rather than changed to the wrong colour.
                            if (pair.Value.ToString() == "{}")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前合并单元格的底纹未修改");
                                break;
                            }
                        }
                        // The message chosen above only takes effect if it is set before getResult
                        // is called here.
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    // 1.4
                    try
                    {
                        // Point 1.4 passes a lambda to CheckCustomProperties. The lambda receives
                        // a document and a JObject by ref and fills it with a single "color_val"
                        // entry; if any step finds nothing, values stays empty.
                        // CheckCustomProperties is given both documents along with it.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            // Table 1 of whichever document the lambda is run
                                                                            // with. The null-conditional chain below turns a
                                                                            // missing table, row or cell into a null paragraph
                                                                            // instead of an exception.
                                                                            Table table = Common.GetTable(ref doc, 1);
                                                                            TableRow row = table?.Elements<TableRow>().FirstOrDefault();
                                                                            // ElementAt(2) is zero-based and picks the third
                                                                            // cell of the first row, the merged column-3 cell.
                                                                            // It throws if the row has fewer than three cells,
                                                                            // and the catch then logs the 1.4 exception.
                                                                            TableCell cell = row?.Elements<TableCell>().ElementAt(2);
                                                                            Paragraph para = cell?.Elements<Paragraph>().FirstOrDefault();
                                                                            if (para != null)
                                                                            {
                                                                                // Skips runs with no text, so the colour is read
                                                                                // from the first run that actually shows characters
                                                                                // in the cell's first paragraph.
                                                                                Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                                                                                if (run != null)
                                                                                {
                                                                                    // MyOpenXmlElement walks rPr, then color, then the
                                                                                    // val attribute by name. The value stored is
                                                                                    // whatever that chain returns for the run.
                                                                                    MyOpenXmlElement myele = new MyOpenXmlElement(run);
                                                                                    values.Add("color_val", myele.Element("rPr").Element("color").Value("val"));
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，合并单元格中的字体颜色应设置为白色");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的“字体颜色”未设置为白色");
                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // A colour value of exactly "4472C4" selects the "not modified"
                            // message instead of the "not white" default.
                            if (pair.Value.ToString() == "4472C4")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的字体颜色未修改");
                                break;
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }


                    // 1.5
                    try
                    {
                        // Point 1.5 reads two values from the same first-row, third-cell run as
                        // 1.4: the east-Asian font name and a bold flag. Both are added together,
                        // so the user data holds either both keys or neither.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            Table table = Common.GetTable(ref doc, 1);
                                                                            TableRow row = table?.Elements<TableRow>().FirstOrDefault();
                                                                            TableCell cell = row?.Elements<TableCell>().ElementAt(2);
                                                                            Paragraph para = cell?.Elements<Paragraph>().FirstOrDefault();
                                                                            if (para != null)
                                                                            {
                                                                                Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                                                                                if (run != null)
                                                                                {
                                                                                    MyOpenXmlElement myele = new MyOpenXmlElement(run);
                                                                                    // rFonts_eastAsia is stored as returned, which may
                                                                                    // be empty; the message logic below treats an empty
                                                                                    // string as "font not set".
                                                                                    values.Add("rFonts_eastAsia", myele.Element("rPr").Element("rFonts").Value("eastAsia"));
                                                                                    // Bold counts as on when a b element exists and its
                                                                                    // val is anything other than "0". With the element
                                                                                    // absent, or with val "0", "b" is stored as false.
                                                                                    if(!myele.Element("rPr").Element("b").isNull() && myele.Element("rPr").Element("b").Value("val")!="0")
                                                                                    {
                                                                                        values.Add("b", true);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        values.Add("b", false);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，合并单元格中的“字体”应设置为“黑体”，并将字体“加粗”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的字体和字形未修改");
                        // The user data is read before getResult so that the message chosen from
                        // it is in place when the result is built.
                        JObject userData=scorePoint_2019.getUserData();
                        // Both keys are always added together, so once HasValues is true, the
                        // indexing on "b" and "rFonts_eastAsia" below finds them.
                        if (userData.HasValues)
                        {  
                            
                            // Example: b False with an empty font gives "not modified". b False
                            // with any font gives the "regular style" message. b True with a
                            // non-empty font gives "font not 黑体". b True with an empty font keeps
                            // the template set just above.
                            if(userData["b"].ToString()== "False" && userData["rFonts_eastAsia"].ToString()== "")
                                scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的字体和字形未修改");
                            else
                                if (userData["b"].ToString() == "False")
                                    scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的字形为“常规”");
                                else if(userData["rFonts_eastAsia"].ToString()!="")
                                    scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的字体未设置为“黑体”");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常" + e.Message);
                    }

                    // 1.6
                    try
                    {
                        // Point 1.6 compares textDirection_val on the first-row, third-cell cell
                        // of table 1.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.6", CheckPrs.CheckTableCellProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 3, new List<string> { "textDirection_val" }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，合并单元格中的“文字方向”应设置为“所有文字顺时针旋转90°”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的文字方向未修改");
                        JObject userData = scorePoint_2019.getUserData();
                        // Any extracted value at all selects the "counter-clockwise" message. An
                        // empty result keeps "not modified", because no direction was found on the
                        // cell.
                        if (userData.HasValues)
                            scorePoint_2019.setWrongInfoTemplet("当前合并单元格中的文字方向为“所有文字逆时针旋转90°”");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常" + e.Message);
                    }


                    // 1.7
                    try
                    {
                        // Point 1.7 reads the font size from the first paragraph of column 4 in
                        // rows 1, 3, 5, 7 and 9 of table 1. Rows 2, 4, 6, 8 and 10 are not read.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            // Dictionary keys are the row numbers and values the
                                                                            // column numbers. Each key is unique, so every
                                                                            // listed cell is visited exactly once, in the listed
                                                                            // order.
                                                                            Dictionary<int, int> list = new Dictionary<int, int>
                                                                            {
                                                                                {1, 4}, {3, 4}, {5, 4}, {7, 4},{9,4}
                                                                            };
                                                                            foreach (KeyValuePair<int, int> pair in list)
                                                                            {
                                                                                // Common.GetTableCell is asked for table 1 and the
                                                                                // given row and column. A null cell or paragraph
                                                                                // just leaves that cell out of values.
                                                                                TableCell cell = Common.GetTableCell(ref doc, 1, pair.Key, pair.Value);
                                                                                Paragraph para = cell?.Elements<Paragraph>().FirstOrDefault();
                                                                                if (para != null)
                                                                                {
                                                                                    MyParagraph megele=new MyParagraph(para);
                                                                                    // Keys follow the "row行col列" pattern, e.g. row 3,
                                                                                    // column 4 becomes "3行4列", so the user and answer
                                                                                    // data line up cell by cell.
                                                                                    values.Add(pair.Key.ToString()+"行"+pair.Value.ToString()+"列" , megele.Element("sz").Value("val"));
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第4列内的所有数字和百分号“%”均应设为二号字");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的字号未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // Each pass first sets the "not size 2" message. When a value is
                            // exactly "18", the message is switched to "not modified" and the loop
                            // stops, so one "18" anywhere wins. Example: sizes "44", "18" stops on
                            // the second cell with "not modified"; all "44" ends with "not size
                            // 2".
                            foreach (KeyValuePair<string, JToken> pair in userdata)
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的字号未设置为二号字");
                                if (pair.Value.ToString() == "18")
                                {
                                    scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的字号未修改");
                                    break;
                                }

                            }

                        }    
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常" + e.Message);
                    }

                    // 1.8
                    try
                    {
                        // Point 1.8 visits the same five column-4 cells as 1.7. For each one it
                        // asks Common.GetParagraphRunProperties for the vertAlign_val of runs
                        // matching "%".
                        ScorePoint scorePoint_2019 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            Dictionary<int, int> list = new Dictionary<int, int>
                                                                            {
                                                                                {1, 4}, {3, 4}, {5, 4}, {7, 4},{9,4}
                                                                            };
                                                                            foreach (KeyValuePair<int, int> pair in list)
                                                                            {
                                                                                TableCell cell = Common.GetTableCell(ref doc, 1, pair.Key, pair.Value);
                                                                                Paragraph para = cell?.Elements<Paragraph>().FirstOrDefault();
                                                                                if (para != null)
                                                                                {
                                                                                    JObject eleval = Common.GetParagraphRunProperties(para, new List<string> { "%" }, new List<string> { "vertAlign_val" });
                                                                                    // A missing "%" entry is stored as an empty string
                                                                                    // rather than skipped. Every cell whose paragraph
                                                                                    // exists therefore gets a key, and the comparison
                                                                                    // sees an explicit empty value.
                                                                                    values.Add(pair.Key.ToString() + "行" + pair.Value.ToString() + "列", eleval["%"] == null ? "" : eleval["%"].ToString());
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第4列内的所有百分号“%”均应设置为“上标”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        // No message logic follows, so this template is the only message 1.8 can
                        // report.
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”未设置为上标");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常" + e.Message);
                    }


                    // 1.9
                    try
                    {
                        // Point 1.9 repeats the 1.8 walk but reads position_val, the raised or
                        // lowered text position, for the "%" runs in the same five cells.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            Dictionary<int, int> list = new Dictionary<int, int>
                                                                            {
                                                                                {1, 4}, {3, 4}, {5, 4}, {7, 4},{9,4}
                                                                            };
                                                                            foreach (KeyValuePair<int, int> pair in list)
                                                                            {
                                                                                TableCell cell = Common.GetTableCell(ref doc, 1, pair.Key, pair.Value);
                                                                                Paragraph para = cell?.Elements<Paragraph>().FirstOrDefault();
                                                                                if (para != null)
                                                                                {
                                                                                    JObject eleval = Common.GetParagraphRunProperties(para, new List<string> { "%" }, new List<string> { "position_val" });
                                                                                    // As in 1.8, a cell with no "%" position is recorded
                                                                                    // as an empty string. The message loop below relies
                                                                                    // on this.
                                                                                    values.Add(pair.Key.ToString() + "行" + pair.Value.ToString() + "列", eleval["%"] == null ? "" : eleval["%"].ToString());
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第4列内的所有百分号“%”均应将“位置”设置为“下降”，“值”设置“3”磅");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的位置未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // Each pass sets the "not lowered by 3 points" message, but an empty
                            // value switches it to "not modified" and stops the loop. Example:
                            // values "-6", "" end on "not modified"; values "-4", "-4" keep the
                            // "not lowered" message.
                            foreach (KeyValuePair<string, JToken> pair in userdata)
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的位置未设置为“下降”,值未设置为“3”磅");
                                if (pair.Value.ToString() == "")
                                {
                                    scorePoint_2019.setWrongInfoTemplet("当前表格中第4列内的所有数字和百分号“%”的位置未修改");
                                    break;
                                }

                            }

                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点

                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常" + e.Message);
                    }

                    // 1.10
                    try
                    {
                        // Point 1.10 compares jc_val, paragraph alignment, over the first two
                        // columns of table 1, the range the description names as columns 1 and 2.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.10", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 1, 10, 2, new List<string> { "jc_val" }, 1));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第1、2列的对齐方式应设置为“中部右对齐”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第1、2列的对齐方式未修改");
                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // An empty object for a cell means no alignment was read, so the point
                            // reports "not modified" and stops.
                            if (pair.Value.ToString() == "{}")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中第1、2列的对齐方式未修改");
                                break;
                            }
                            else if (pair.Value.ToString().Contains("both"))
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中{key}的对齐方式未修改");
                                break;
                            }
                            // Reached only when neither case above matched. Each pass overwrites
                            // the message, so without a later break the last cell seen decides it.
                            scorePoint_2019.setWrongInfoTemplet("当前表格中第1、2列的对齐方式未设置为“中部右对齐”");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常" + e.Message);
                    }

                    // 1.11
                    try
                    {
                        // Point 1.11 compares jc_val over a range starting at column 3 of table 1.
                        // The message loop follows the same three-way pattern as 1.10.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.11", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 3, 1, 3, new List<string> { "jc_val" }, 1));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第3列的对齐方式应设置为“分散对齐”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("WPS文字1.docx中，表格中第3列的对齐方式未设置为“分散对齐”");
                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // An empty object stops the loop with "not modified". A value
                            // containing "both" stops it with the keyed message. Any other value
                            // sets the "not distributed" message and moves on.
                            if (pair.Value.ToString() == "{}")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中第3列的对齐方式未修改");
                                break;
                            }
                            else if (pair.Value.ToString().Contains("both"))
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中{key}的对齐方式未修改");
                                break;
                            }
                            scorePoint_2019.setWrongInfoTemplet("当前表格中第3列的对齐方式未设置为“分散对齐”");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常" + e.Message);
                    }


                    // 1.12
                    try
                    {
                        // Point 1.12 compares jc_val over column 4 of table 1, rows 1 to 10 by its
                        // arguments.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.12", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 1, 4, 10, 4, new List<string> { "jc_val" }, 1));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中第4列的对齐方式应设置为“中部两端对齐”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("WPS文字1.docx中，表格中第4列的对齐方式未设置为“中部两端对齐”");

                        // 修改错误信息
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // Unlike 1.10 and 1.11 there is no "both" check here. Only an empty
                            // cell entry stops the loop, with "not modified"; every other value
                            // leaves the "not 中部两端对齐" message.
                            if (pair.Value.ToString() == "{}")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中第4列的对齐方式未修改");
                                break;
                            }
                            scorePoint_2019.setWrongInfoTemplet("当前表格中第4列的对齐方式未设置为“中部两端对齐”");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常" + e.Message);
                    }

                    // 1.13
                    try
                    {
                        // Point 1.13 builds the effective top border of the table's first cell and
                        // bottom border of row 10's first cell. It stores them as two nested
                        // objects, "TOP" and "Bottom", so both sides are compared as whole groups.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            // Table-level borders are read once. They serve only
                                                                            // as fallbacks for attributes that the two cells do
                                                                            // not set themselves.
                                                                            JObject tblPro = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_top_val", "tblBorders_top_color", "tblBorders_top_sz",
                                                                                                                              "tblBorders_bottom_val", "tblBorders_bottom_color", "tblBorders_bottom_sz" });
                                                                            // The top edge is read from row 1, column 1, and the
                                                                            // bottom edge from row 10, column 1, the last row of
                                                                            // the 10-row table checked in 1.1.
                                                                            JObject tcPro1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string> { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                                                            JObject tcPro10 = GetPrs.GetTableCellProperties(ref doc, 1, 10, 1, new List<string> { "tcBorders_bottom_val", "tcBorders_bottom_color", "tcBorders_bottom_sz" });
                                                                            // A cell's own border attribute is kept when present
                                                                            // and replaced by the table's only when missing.
                                                                            // Cell formatting therefore takes precedence over
                                                                            // table formatting.
                                                                            if (tcPro1["tcBorders_top_val"] == null && tblPro["tblBorders_top_val"] != null)
                                                                            {
                                                                                tcPro1["tcBorders_top_val"] = tblPro["tblBorders_top_val"];
                                                                            }
                                                                            if (tcPro1["tcBorders_top_color"] == null && tblPro["tblBorders_top_color"] != null)
                                                                            {
                                                                                tcPro1["tcBorders_top_color"] = tblPro["tblBorders_top_color"];
                                                                            }
                                                                            if (tcPro1["tcBorders_top_sz"] == null && tblPro["tblBorders_top_sz"] != null)
                                                                            {
                                                                                // The table-level size is divided by 8 before it is
                                                                                // stored in the cell slot. Example: a table value of
                                                                                // 12 is stored as 1.5, and 6 as 0.75. A cell's own
                                                                                // size is stored as returned.
                                                                                tcPro1["tcBorders_top_sz"] = double.Parse(tblPro["tblBorders_top_sz"].ToString())/8 ; 
                                                                            }
                                                                            // "TOP" is added after all three top attributes are
                                                                            // settled, so the nested object already holds the
                                                                            // fallbacks.
                                                                            values.Add("TOP", tcPro1);
                                                                            if (tcPro10["tcBorders_bottom_val"] == null && tblPro["tblBorders_bottom_val"] != null)
                                                                            {
                                                                                tcPro10["tcBorders_bottom_val"] = tblPro["tblBorders_bottom_val"];
                                                                            }
                                                                            if (tcPro10["tcBorders_bottom_color"] == null && tblPro["tblBorders_bottom_color"] != null)
                                                                            {
                                                                                tcPro10["tcBorders_bottom_color"] = tblPro["tblBorders_bottom_color"];
                                                                            }
                                                                            if (tcPro10["tcBorders_bottom_sz"] == null && tblPro["tblBorders_bottom_sz"] != null)
                                                                            {
                                                                                // Same rule for the bottom edge: only a missing cell
                                                                                // size falls back to the table size divided by 8,
                                                                                // e.g. 12 becomes 1.5.
                                                                                tcPro10["tcBorders_bottom_sz"] = double.Parse(tblPro["tblBorders_bottom_sz"].ToString()) / 8;
                                                                            }
                                                                            values.Add("Bottom", tcPro10);
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格外侧的上、下框线应设置为“宽度”为1.5磅的粗黑实线");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        // No message logic follows, so a mismatch anywhere in TOP or Bottom
                        // reports this single template.
                        scorePoint_2019.setWrongInfoTemplet("当前表格外侧的上、下框线未设置正确");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常" + e.Message);
                    }

                    // 1.14
                    try
                    {
                        // Point 1.14 checks the inner horizontal borders of table 1. It starts
                        // from the table-level insideH size and style, then lets the first cell's
                        // own bottom border override the size.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            // The assignment replaces the JObject given by ref,
                                                                            // so the caller sees this new object rather than the
                                                                            // one it passed in.
                                                                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_sz", "tblBorders_insideH_val" });
                                                                            JObject tcPro1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string> { "tcBorders_bottom_sz" });
                                                                            // The first cell's bottom edge is the first inner
                                                                            // horizontal line. When that cell sets its own size,
                                                                            // it wins over the table setting.
                                                                            if (tcPro1["tcBorders_bottom_sz"] != null)
                                                                            {
                                                                                // The cell size is multiplied by 8 to put it on the
                                                                                // table-level scale, the reverse of the division in
                                                                                // 1.13. Example: 0.75 becomes 6, and 0.5 becomes 4.
                                                                                values["tblBorders_insideH_sz"] = double.Parse(tcPro1["tcBorders_bottom_sz"].ToString())*8;
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格内部横框线的“宽度”应设置为“0.75磅”的实线");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格内部的框线未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // A size of exactly "4" selects "not modified"; any other size gives
                            // the "not 0.75 磅" message. By the ×8 rule above, a cell value of 0.5
                            // also lands on "4".
                            if (userdata["tblBorders_insideH_sz"].ToString()=="4")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格内部的框线未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格内部横框线的“宽度”未设置为“0.75磅”的实线");
                            }
                        }
                            data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常" + e.Message);
                    }

                    // 1.15
                    try
                    {
                        // Point 1.15 takes the same approach as 1.14 but for colour. It starts
                        // from the table's insideH color and themeColor and overrides each with
                        // the first cell's bottom-border value when that cell sets one.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_color", "tblBorders_insideH_themeColor" });
                                                                            JObject tcPro1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string> { "tcBorders_bottom_color", "tcBorders_bottom_themeColor" });
                                                                            // Colour and theme colour are overridden
                                                                            // independently, so a cell that sets only a plain
                                                                            // colour keeps the table's theme colour.
                                                                            if (tcPro1["tcBorders_bottom_color"] != null)
                                                                            {
                                                                                values["tblBorders_insideH_color"] = tcPro1["tcBorders_bottom_color"];
                                                                            }
                                                                            if (tcPro1["tcBorders_bottom_themeColor"] != null)
                                                                            {
                                                                                values["tblBorders_insideH_themeColor"] = tcPro1["tcBorders_bottom_themeColor"];
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格内部横框线的“颜色”设置为“钢蓝，着色5”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格内部框线的颜色未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // A colour of exactly "000000" selects "not modified"; any other
                            // colour gives the "not 钢蓝，着色5" message.
                            if (userdata["tblBorders_insideH_color"].ToString() == "000000")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格内部框线的颜色未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格内部框线的“颜色”未设置为“钢蓝，着色5”");
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常" + e.Message);
                    }


                    // 1.16
                    try
                    {
                        // Point 1.16 starts from the table's insideV_val, the inner vertical
                        // border style. It replaces that value with "none" when the first cell
                        // turns off both of its side borders.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.16", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideV_val" });
                                                                            JObject tcPro1 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string> { "tcBorders_left_val", "tcBorders_right_val" });
                                                                            // Both the left and right values must be present and
                                                                            // equal to "nil". One side alone, or a missing
                                                                            // attribute, leaves the table-level value untouched.
                                                                            if (tcPro1["tcBorders_left_val"] != null && tcPro1["tcBorders_right_val"] != null &&
                                                                                tcPro1["tcBorders_left_val"].ToString() == "nil" && tcPro1["tcBorders_right_val"].ToString() == "nil")
                                                                            {
                                                                                // "nil" at cell level is written as "none" so the
                                                                                // result uses the same word as the table-level style
                                                                                // value it replaces.
                                                                                values["tblBorders_insideV_val"] = "none";
                                                                            } 
                                                                            
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，表格中的所有竖框线均应设为“无”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中的所有竖框线未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // A style of exactly "single" selects "not modified"; any other style
                            // gives the "not set to 无" message.
                            if (userdata["tblBorders_insideV_val"].ToString() == "single")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中的所有竖框线未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中的所有竖框线未设置为“无”");
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.16异常" + e.Message);
                    }

                    // 1.17
                    try
                    {
                        // Point 1.17 compares the table width value and type of table 1 with the
                        // answer's, using CheckPrs.Mode.EQUAL.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.17", CheckPrs.CheckTableProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string> { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint_2019.setDescription("WPS文字1.docx中，应设置表格“根据内容调整表格”，再设置“适应窗口大小”，即表格左右恰好充满版心");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格的大小未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // Only the pair "0%" with "auto" together selects "not modified". Any
                            // other width or type, e.g. "100%" with "pct", gives the "not fit to
                            // window" message.
                            if (userdata["tblW_w"].ToString() == "0%" && userdata["tblW_type"].ToString() == "auto")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格的大小未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格未设置“适应窗口大小”");
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.17异常" + e.Message);
                    }

                    // 1.18
                    try
                    {
                        // Point 1.18 reads the paragraph just before table 1. It compares that
                        // paragraph's after-spacing in lines together with its text, so an empty
                        // paragraph right above the table shows up as different text.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.18", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                         {
                             Table table = Common.GetTable(ref doc, 1);
                             if (table != null)
                             {
                                 // PreviousSibling<Paragraph> looks for the nearest earlier
                                 // sibling of the table that is a paragraph. With no table or no
                                 // such paragraph, values stays empty.
                                 Paragraph psitem = table.PreviousSibling<Paragraph>();
                                 if (psitem !=null)
                                 {
                                     // Replaces the whole values object through the ref parameter
                                     // with the two requested style properties of that paragraph.
                                     values = Common.GetParagraphStyleProperties(psitem, new List<string> { "spacing_afterLines","text" });
                                     
                                 }
                             }
                         })); 
                        scorePoint_2019.setDescription("WPS文字1.docx中，应将表格与上方段落之间的距离设置为1行，且二者之间不含空段落");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格与上方段落之间的距离未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // Exactly one key means only one of spacing_afterLines and text was
                            // found, and the "not modified" message is used. Two keys mean the
                            // spacing exists but differs, so the "not 1 line" message is used.
                            if (userdata.Count==1)
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格与上方段落之间的距离未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格与上方段落之间的距离未设置为1行");
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.18异常" + e.Message);
                    }

                    // 1.19
                    try
                    {
                        // Point 1.19 adds up the explicit row heights of table 1. It records
                        // "tbl_h" true only when the sum stays within the fixed limit.
                        ScorePoint scorePoint_2019 = new ScorePoint("1.19", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Descendants also reaches rows of any table nested inside table 1, so
                            // their heights count toward the sum too.
                            IEnumerable<TableRow> rows = Common.GetTable(ref doc, 1)?.Descendants<TableRow>();
                            if (rows!=null)
                            {
                                int x = 0;
                                foreach (TableRow tableRow in rows)
                                {
                                    // Rows without a TableRowHeight element add nothing. A table
                                    // with no explicit heights sums to 0 and passes.
                                    TableRowHeight tableRowHeight = tableRow?.TableRowProperties?.Elements<TableRowHeight>().FirstOrDefault();
                                    if (tableRowHeight!=null)
                                    {
                                        // The height's Val is turned into text and parsed as an
                                        // int. Example: three rows of 400 give x = 1200.
                                        x += int.Parse(tableRowHeight.Val.ToString());
                                    }
                                }
                                // Example: ten rows of 1000 give 10000, within 10616, so tbl_h is
                                // added. Eleven such rows give 11000 and leave values empty.
                                if (x<=10616)
                                {
                                    values.Add("tbl_h", true);
                                }
                            }
                        }));
                        scorePoint_2019.setDescription("WPS文字1.docx中，应确保表格显示在同一页面");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格未调整");
                        // Any user data selects the "not on one page" message; empty user data
                        // keeps "表格未调整".
                        if (scorePoint_2019.getUserData().HasValues)
                        {
                            scorePoint_2019.setWrongInfoTemplet("当前表格未显示在同一页面");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.19异常" + e.Message);
                    }

                    // 每次操作完都应该关闭文档
                    Common.Close(ref answer_doc_1);
                }

                // 每次操作完都应该关闭文档
                Common.Close(ref user_doc_1);
            }



            // 检查WPS文字2涉及的批改点
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors)) // 打开用户文档
            {
                // Same nesting as for the first document: the answer copy is opened only after the
                // user copy opened, and is closed first.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors)) // 打开答案文档
                {

                    // 2.1
                    try
                    {
                        // Point 2.1 repeats the 1.17 width comparison but on table 2 of the second
                        // document.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.1", CheckPrs.CheckTableProperties(ref user_doc_2, ref answer_doc_2, 2, new List<string> { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应设置表格“根据内容调整表格”，再设置“适应窗口大小”，即表格左右恰好充满版心");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格的大小未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        if (userdata.HasValues)
                        {
                            // Same rule as 1.17: only "0%" together with "auto" selects "not
                            // modified".
                            if (userdata["tblW_w"].ToString() == "0%" && userdata["tblW_type"].ToString() == "auto")
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格的大小未修改");
                            }
                            else
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格未设置“适应窗口大小”");
                            }
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Second-document catches wrap the exception text in "!(" and ")", unlike
                        // the first document's plain concatenation.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // 2.2
                    try
                    {
                        // Points 2.2 to 2.4 each compare vMerge_val on one first-column cell of
                        // table 2. The rows 2, 4 and 6 are the first rows of the pairs each
                        // description names. None of them has message logic.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.2", CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 2, 2, 1, 2, 1, new List<string> { "vMerge_val" }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格中的第1列第2、3行“合并单元格”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第1列第2、3行未合并");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // 2.3
                    try
                    {
                        // Same as 2.2 with row 4 of table 2.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.3", CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 2, 4, 1, 4, 1, new List<string> { "vMerge_val" }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格中的第1列第4、5行“合并单元格”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第1列第4、5行未合并");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    // 2.4
                    try
                    {
                        // Same as 2.2 with row 6 of table 2.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.4", CheckPrs.CheckTableCellsProperties(ref user_doc_2, ref answer_doc_2, 2, 6, 1, 6, 1, new List<string> { "vMerge_val" }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格中的第1列第6、7行“合并单元格”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中第1列第6、7行未合并");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    // 2.5
                    try
                    {
                        // Point 2.5 repeats the 1.13 border merge on table 2, taking the bottom
                        // edge from row 7, column 1. It passes CheckPrs.Mode.EQUAL explicitly.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                                            (ref WordprocessingDocument doc, ref JObject values) =>
                                                            {
                                                                JObject tblPro = GetPrs.GetTableProperties(ref doc, 2, new List<string> { "tblBorders_top_val", "tblBorders_top_color", "tblBorders_top_sz", "tblBorders_bottom_val", "tblBorders_bottom_color", "tblBorders_bottom_sz" });
                                                                JObject tcPro1 = GetPrs.GetTableCellProperties(ref doc, 2, 1, 1, new List<string> { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                                                JObject tcPro10 = GetPrs.GetTableCellProperties(ref doc, 2, 7, 1, new List<string> { "tcBorders_bottom_val", "tcBorders_bottom_color", "tcBorders_bottom_sz" });
                                                                // A cell's own attribute wins, and a missing one
                                                                // falls back to the table-level top or bottom
                                                                // border, as in 1.13.
                                                                if (tcPro1["tcBorders_top_val"] == null && tblPro["tblBorders_top_val"] != null)
                                                                {
                                                                    tcPro1["tcBorders_top_val"] = tblPro["tblBorders_top_val"];
                                                                }
                                                                if (tcPro1["tcBorders_top_color"] == null && tblPro["tblBorders_top_color"] != null)
                                                                {
                                                                    tcPro1["tcBorders_top_color"] = tblPro["tblBorders_top_color"];
                                                                }
                                                                // Writes True or False to the console for whether
                                                                // the first cell lacks a top size. The value is not
                                                                // used anywhere else.
                                                                Console.WriteLine(tcPro1["tcBorders_top_sz"] == null);
                                                                if (tcPro1["tcBorders_top_sz"] == null && tblPro["tblBorders_top_sz"] != null)
                                                                {
                                                                    // Table-level size divided by 8, e.g. 12 becomes
                                                                    // 1.5, stored only when the cell has no size of its
                                                                    // own.
                                                                    tcPro1["tcBorders_top_sz"] = double.Parse(tblPro["tblBorders_top_sz"].ToString()) / 8;
                                                                }
                                                                values.Add("TOP", tcPro1);
                                                                if (tcPro10["tcBorders_bottom_val"] == null && tblPro["tblBorders_bottom_val"] != null)
                                                                {
                                                                    tcPro10["tcBorders_bottom_val"] = tblPro["tblBorders_bottom_val"];
                                                                }
                                                                if (tcPro10["tcBorders_bottom_color"] == null && tblPro["tblBorders_bottom_color"] != null)
                                                                {
                                                                    tcPro10["tcBorders_bottom_color"] = tblPro["tblBorders_bottom_color"];
                                                                }
                                                                if (tcPro10["tcBorders_bottom_sz"] == null && tblPro["tblBorders_bottom_sz"] != null)
                                                                {
                                                                    tcPro10["tcBorders_bottom_sz"] = double.Parse(tblPro["tblBorders_bottom_sz"].ToString()) / 8;
                                                                }
                                                                values.Add("Bottom", tcPro10);
                                                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格中的上、下边框线设置为“宽度”为1.5磅的粗黑实线");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3.5);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格的上、下框线未修改");

                        // This loop has no break, so each key overwrites the message and the last
                        // key decides. With "TOP" added before "Bottom", the bottom edge's values
                        // pick the final message.
                        foreach (KeyValuePair<string, JToken> pair in scorePoint_2019.getUserData())
                        {
                            // The test is a substring match on the serialized nested object. Any
                            // text containing "0.5" in that group picks the keyed "not modified"
                            // message.
                            if (pair.Value.ToString().Contains("0.5"))
                                scorePoint_2019.setWrongInfoTemplet("当前表格“{key}”的上、下框线未修改");
                            else
                                scorePoint_2019.setWrongInfoTemplet("当前表格的上、下框线为“宽度”未设置为1.5磅的粗黑实线");
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }

                    // 2.6
                    try
                    {
                        // Point 2.6 gathers the left and right border styles of 30 cells, rows 1
                        // to 6 by columns 1 to 5 of table 2. Each cell is stored as its own nested
                        // object keyed "row行col列".
                        ScorePoint scorePoint_2019 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            // The table-level left and right styles are read
                                                                            // once and reused as the fallback for every cell.
                                                                            JObject tblPro = GetPrs.GetTableProperties(ref doc, 2, new List<string> { "tblBorders_left_val", "tblBorders_right_val" });
                                                                            
                                                                            for (int i = 1;i <= 6; i++)
                                                                            {
                                                                                for (int j = 1; j <= 5; j++)
                                                                                {
                                                                                    JObject tcPro = GetPrs.GetTableCellProperties(ref doc, 2, i, j, new List<string> { "tcBorders_left_val", "tcBorders_right_val" });
                                                                                    // A cell's own left or right style is kept, and the
                                                                                    // table's is added only when the cell has none.
                                                                                    if (tcPro["tcBorders_left_val"] == null && tblPro["tblBorders_left_val"] != null)
                                                                                    {
                                                                                        tcPro.Add("tcBorders_left_val", tblPro["tblBorders_left_val"]);
                                                                                    }
                                                                                    if (tcPro["tcBorders_right_val"] == null && tblPro["tblBorders_right_val"] != null)
                                                                                    {
                                                                                        tcPro.Add("tcBorders_right_val", tblPro["tblBorders_right_val"]);
                                                                                    }
                                                                                    // Each "nil" value is rewritten as "none", so a cell
                                                                                    // that turns a border off and a table that sets none
                                                                                    // both show the same word.
                                                                                    foreach (KeyValuePair<string,JToken> i2 in tcPro)
                                                                                    {
                                                                                        if(i2.Value.ToString()=="nil")
                                                                                            tcPro[i2.Key] = "none";
                                                                                    }
                                                                                    // Example: row 2, column 3 is stored under "2行3列".
                                                                                    // Every one of the 30 cells gets an entry, even an
                                                                                    // empty one.
                                                                                    values.Add(i.ToString() + "行" + j.ToString() + "列", tcPro);  
                                                                                }                                                                             
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，表格中的左、右框线应取消");
                        scorePoint_2019.setSolution("");
                        // Worth 1 point, the smallest weight in this grader.
                        scorePoint_2019.setTotalScore(1);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格的左、右框线未取消");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }

                    // 2.7
                    try
                    {
                        // Point 2.7 collects the top border style of cells in rows 2 to 7 and
                        // columns 2 to 5 of table 2. The top edge of these cells is where the
                        // inner horizontal lines sit.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                                                        {
                                                                            JObject tblPro = GetPrs.GetTableProperties(ref doc, 2, new List<string> { "tblBorders_insideH_val" });

                                                                            for (int i = 2; i <= 7; i++)
                                                                            {
                                                                                for (int j = 2; j <= 5; j++)
                                                                                {
                                                                                    // vMerge_val is read alongside the top border so
                                                                                    // that continuation cells of a vertical merge can be
                                                                                    // left out below.
                                                                                    JObject tcPro = GetPrs.GetTableCellProperties(ref doc, 2, i, j, new List<string> { "vMerge_val", "tcBorders_top_val" });                                                                                    
                                                                                    // A missing cell top style falls back to the table's
                                                                                    // insideH style, the same precedence used throughout
                                                                                    // this file.
                                                                                    if (tcPro["tcBorders_top_val"] == null && tblPro["tblBorders_insideH_val"] != null)
                                                                                    {
                                                                                        tcPro.Add("tcBorders_top_val", tblPro["tblBorders_insideH_val"]);
                                                                                    }
                                                                                    foreach (KeyValuePair<string, JToken> i2 in tcPro)
                                                                                    {
                                                                                        // "nil" becomes "none" so it compares equal to a
                                                                                        // "none" in the answer.
                                                                                        if (i2.Value.ToString() == "nil")
                                                                                            tcPro[i2.Key] = "none";
                                                                                    }
                                                                                    // A cell whose vMerge_val is "continue" is skipped.
                                                                                    // Its top edge lies inside the merged cell above, so
                                                                                    // it gets no key. Cells with no vMerge or a
                                                                                    // "restart" value are kept.
                                                                                    if(tcPro["vMerge_val"]==null || tcPro["vMerge_val"].ToString()!="continue")
                                                                                        values.Add(i.ToString() + "行" + j.ToString() + "列", tcPro);
                                                                                }
                                                                            }
                                                                        }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格中的内部横框线设置为“宽度”为0.5磅的细黑线且完成效果应与图示样式一致（取消内部的多余框线）");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(3.5);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格中的内部横框线未修改");
                        JObject userdata = scorePoint_2019.getUserData();
                        // The answer's data is read as well, so the message can tell a border that
                        // should be absent from one that should be thin.
                        JObject refdata = scorePoint_2019.getReferenceData();
                        // Both branches break, so only the first entry of the reference data is
                        // examined.
                        foreach (var item in refdata)
                        {
                            // If that answer entry contains "none" and the user has a different
                            // value under the same key, the "extra border not removed" message is
                            // used.
                            if (item.Value.ToString().Contains("none") && userdata[item.Key] != null && !userdata[item.Key].ToString().Equals(item.Value.ToString()))
                            {
                                scorePoint_2019.setWrongInfoTemplet("当前表格中“{key}”未取消多余的框线");
                                break;
                            }
                            // Otherwise the "not 0.5 磅 thin line" message is used, still carrying
                            // the "{key}" token.
                            scorePoint_2019.setWrongInfoTemplet("当前表格中“{key}”内部横线未设置为“宽度”为0.5磅的细黑线");
                            break;
                        }
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }

                    // 2.8
                    try
                    {
                        // Point 2.8 compares the tblHeader property of row 1 of table 2, the
                        // row-level header-repeat flag.
                        ScorePoint scorePoint_2019 = new ScorePoint("2.8", CheckPrs.CheckTableRowProperties(ref user_doc_2, ref answer_doc_2, 2, 1, new List<string> { "tblHeader" }));
                        scorePoint_2019.setDescription("WPS文字2.docx中，应将表格标题行（第1行）设置为“标题行重复”");
                        scorePoint_2019.setSolution("");
                        scorePoint_2019.setTotalScore(4);                    // 该评分点分值       
                        scorePoint_2019.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); // 评分模式，ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY意为若所有评分项为true则得分，否则显示第1个为false的属性错误信息
                        scorePoint_2019.setWrongInfoTemplet("当前表格标题行（第1行）未设置为“标题行重复”");
                        data.Add(scorePoint_2019.getResult());                   // 获取评分点批改结果
                        totalScore += scorePoint_2019.getUserScore();            // 累加评分点
                        foreach (string info in scorePoint_2019.getWrongInfo())  // 错误信息
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }

                    // 每次操作完都应该关闭文档
                    Common.Close(ref answer_doc_2);
                }

                //每次操作完都应该关闭文档
                Common.Close(ref user_doc_2);
            }

            // "data" is left out when no point reached data.Add, e.g. when every document failed
            // to open.
            if (data.HasValues)
            {
                result.Add("data", data);
            }

            // Open failures are reported separately from grading messages and only when at least
            // one occurred.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is data.Count, the number of points that produced a result: at most 27, 19 for
            // the first document and 8 for the second.
            result.Add("Count", data.Count);
            // Score is the double totalScore, 100 at most with the totals set above.
            result.Add("Score", totalScore);
            // "Style" is always the constant "Table", whatever the grading outcome.
            result.Add("Style", "Table");
            return result;
        }

    }
}
