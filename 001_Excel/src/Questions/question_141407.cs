/*
 * Grades one submitted workbook for a spreadsheet exercise covering ID-number checking, an
 * employee register, a social-insurance sheet and a pivot analysis. It opens the submitted file
 * and a reference answer file, then runs a fixed sequence of 35 scoring points that compare the
 * two. Each point wraps a CheckPrs comparison in a ScorePoint along with a description, solution
 * text, score weight and wrong-info template. It then appends that point's result, earned score
 * and messages to shared instance fields. Each point has its own try block, so an exception costs
 * only that point and becomes a message. At the end, Check closes whichever documents it opened
 * and builds the returned JObject from those fields, so each instance supports one Check call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.XPath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state of one grading run: the JSON pieces filled in by each scoring point and the
    /// two open document handles. The fields are initialised once at construction and never reset.
    /// A second Check on the same instance would therefore add to the earlier data and then call
    /// JObject.Add with property names that already exist, which Newtonsoft rejects with an
    /// exception.
    /// </summary>
    class question_141407
    {
        /// <summary>
        /// Assembled only at the very end of Check, after every scoring point has run, from the
        /// four collections and the running score below.
        /// </summary>
        JObject results = new JObject(); //构造json结构返回值
        /// <summary>
        /// Receives one entry per scoring point whose getResult call completed, in the order the
        /// points run. Its count becomes the Count key, and it is emitted under data only when it
        /// holds at least one entry.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Gathers every error reported by Common.OpenDoc for both the user file and the answer
        /// file, in that order. Scoring point 1.1 reads it through its delegate to decide the File
        /// property, and Check emits it under OpenDocErrors when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages shown to the candidate. It holds the strings returned by getWrongInfo for each
        /// point plus one formatted line, carrying the exception message, for each point that
        /// threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that reached that call. The weights passed
        /// to setTotalScore add up to 30 across the 35 points. Because this is a double, repeatedly
        /// adding tenths such as 0.6 can leave a small binary rounding residue in the Score key.
        /// </summary>
        double totalScore = 0; //初始化总分

        /// <summary>
        /// File name handed to Common.OpenDoc together with user_file_path; the path supplies the
        /// folder and this constant the name inside it.
        /// </summary>
        const string user_file = "Excel.xlsx"; //用户文件原名称
        const string source_file = "Excel素材.xlsx"; //原始文件完整文件名名称
        /// <summary>
        /// Same file name as the user constant, so the user and answer workbooks are told apart
        /// only by the folder path passed in with them.
        /// </summary>
        const string answer_file = "Excel.xlsx"; //结果文件完整文件名名称

        SpreadsheetDocument user_doc; //用户文件对象，以便程序运行结束前关闭文档
        SpreadsheetDocument source_doc;
        /// <summary>
        /// Reference workbook the user document is compared against. It is opened only once the
        /// user workbook is open, and it is closed and cleared before user_doc is.
        /// </summary>
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string; it reads no files and touches none of the instance state,
        /// so it can be called before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the assembled JObject. Score and Style are
        /// always present; data, Count, OpenDocErrors and WrongInfo appear only when they have
        /// content. If user_doc stays null after the open, no point runs, so the result carries no
        /// data or Count and Score is 0. The answer file is opened only once the user file is open.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();
            //打开user_file，在打开对象doc之前要确保该document没有被其他应用程序打开
            foreach (var error in Common.OpenDoc(user_file_path, user_file, ref this.user_doc))
                this.openDocErrors.Add(error);
            // Nothing is scored unless the user workbook opened. With user_doc null, control falls
            // straight to building the result object below, so neither document needs closing.
            if (this.user_doc != null)
            {
                    //从answer_file_path中 打开 answer_file
                    foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc))
                        this.openDocErrors.Add(error);
                    // Every check below reads from both documents, so scoring runs only when the
                    // answer workbook also opened. If it did not, the branch is skipped but the
                    // user document is still closed afterwards.
                    if (this.answer_doc != null)
                    {
                        //评分点
                        #region 评分点1.1
                        //评分点1.1
                        //步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。
                        try
                        {
                            // Point 1.1 awards 0.5 for the file being present under the required
                            // name. Its delegate ignores doc and reads only the captured
                            // openDocErrors field, so it builds identical data for whichever
                            // document it is handed. It replaces values wholesale instead of
                            // adding keys to the object it received.
                            ScorePoint scorePoint_1_1 = new ScorePoint(
                                "1.1",
                                CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    //doc: 典型上传的user_file
                                    //values: 例{"Name": true}

                                    //传递评分依据，一般形式为
                                    //先获取相关属性信息将存入下方的data中，默认全写为true
                                    JObject data = new JObject();
                                    // Both OpenDoc calls feed the same array, so an error logged
                                    // for the answer file also turns File false here. When this
                                    // delegate runs, both document handles are already non-null.
                                    if (openDocErrors.Any()) //如果文件格式都不对
                                    {
                                        data.Add("File", false);
                                    }
                                    else
                                    {
                                        data.Add("File", true);
                                    }

                                    // Assigning through the ref parameter is how the freshly built
                                    // object reaches CheckCustomProperties; a local reassignment
                                    // without ref would be lost.
                                    values = data;
                                }, CheckPrs.CheckMode.Equal));
                            // All setters run before any getter. getResult, getUserScore and
                            // getWrongInfo are read only afterwards, so what they return reflects
                            // the description, weight, template and marking mode configured here.
                            scorePoint_1_1.setDescription("文档“Excel素材.xlsx”应另存为“Excel.xlsx”");
                            scorePoint_1_1.setSolution(@"");
                            scorePoint_1_1.setTotalScore(0.5);
                            scorePoint_1_1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                            scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            // Result, score and messages are appended in that order. If a later
                            // getter throws, what was already appended stays in place while the
                            // catch below adds the exception line.
                            this.result.Add(scorePoint_1_1.getResult());
                            this.totalScore += scorePoint_1_1.getUserScore();
                            foreach (string info in scorePoint_1_1.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside this point, including one thrown by CheckPrs
                            // before the ScorePoint exists, becomes one wrongInfo line with the
                            // message, and the next point still runs. In that case, nothing from
                            // the point reaches result or totalScore.
                            this.wrongInfo.Add(String.Format(@"评分点1.1异常({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点2.1
                        //评分点2.1
                        //步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。
                        try
                        {
                            // Compares the ID digit columns of 身份证校对 between user and answer under
                            // Equal, passing true as CheckCellText's final flag. Only the range
                            // argument decides which cells are compared; the description and
                            // template strings set below are display text only.
                            ScorePoint scorePoint_2_1DThroughU = new ScorePoint(
                                "2.2.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "身份证校对", "D3:U12", CheckPrs.CheckMode.Equal, true));
                            scorePoint_2_1DThroughU.setDescription(@"“身份证校对”工作表中，D3:U122应分别填入身份证号的18位数字");
                            // This is a verbatim string, so each doubled quote renders as one. The
                            // formula the candidate sees therefore ends in ,"@"), exactly as it is
                            // typed into Excel.
                            scorePoint_2_1DThroughU.setSolution(@"步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤3：在“身份证校对”工作表中，选中D3单元格，在编辑栏中输入公式“=MID($C3,COLUMN(D2)-3,1)”，然后按回车键结束输入。选中D3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤4：用相同的方法，修改公式中的相应列，分别取出身份证中的其他位数。步骤5：在“身份证校对”工作表中，选中V3单元格，在编辑栏中输入公式“=TEXT(VLOOKUP(MOD(SUMPRODUCT(D3:T3*校对参数!$E$5:$U$5),11),校对参数!$B$5:$C$15,2,0),""@"")”，然后按回车键结束输入。选中V3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scorePoint_2_1DThroughU.setTotalScore(1);
                            scorePoint_2_1DThroughU.setWrongInfoTemplet(@"当前“身份证校对”工作表，D3:U122填入的内容错误");
                            scorePoint_2_1DThroughU.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scorePoint_2_1DThroughU.getResult());
                            this.totalScore += scorePoint_2_1DThroughU.getUserScore();
                            foreach (string info in scorePoint_2_1DThroughU.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点2.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点2.3
                        //评分点2.2
                        //步骤1：在“身份证校对”工作表中，选中D3单元格，在编辑栏中输入公式“=MID($C3,COLUMN(D2)-3,1)”，然后按回车键结束输入。选中D3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，修改公式中的相应列，分别取出身份证中的其他位数。步骤3：在“身份证校对”工作表中，选中V3单元格，在编辑栏中输入公式“=TEXT(VLOOKUP(MOD(SUMPRODUCT(D3:T3*校对参数!$E$5:$U$5),11),校对参数!$B$5:$C$15,2,0),"@")”，然后按回车键结束输入。选中V3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Applies the same CheckCellText comparison to the check-digit column
                            // V. The solution text refers back to point 2.1, whose steps produce
                            // both the digit columns and this column.
                            ScorePoint scorePoint_2_3VThroughV = new ScorePoint(
                                "2.3.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "身份证校对", "V3:V22", CheckPrs.CheckMode.Equal, true));
                            scorePoint_2_3VThroughV.setDescription(@"“身份证校对”工作表中，V3:V122应计算出校验码");
                            scorePoint_2_3VThroughV.setSolution(@"同上。");
                            scorePoint_2_3VThroughV.setTotalScore(1);
                            scorePoint_2_3VThroughV.setWrongInfoTemplet(@"当前“身份证校对”工作表，V3:V122校验码计算错误");
                            scorePoint_2_3VThroughV.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scorePoint_2_3VThroughV.getResult());
                            this.totalScore += scorePoint_2_3VThroughV.getUserScore();
                            foreach (string info in scorePoint_2_3VThroughV.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点2.2异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点2.4
                        //评分点2.3
                        //步骤1：在“身份证校对”工作表中，选中D3单元格，在编辑栏中输入公式“=MID($C3,COLUMN(D2)-3,1)”，然后按回车键结束输入。选中D3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，修改公式中的相应列，分别取出身份证中的其他位数。步骤3：在“身份证校对”工作表中，选中V3单元格，在编辑栏中输入公式“=TEXT(VLOOKUP(MOD(SUMPRODUCT(D3:T3*校对参数!$E$5:$U$5),11),校对参数!$B$5:$C$15,2,0),"@")”，然后按回车键结束输入。选中V3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Compares column W, which holds each row's match verdict, by text.
                            // The conditional-format point that follows keys its accepted formulas
                            // on this same column.
                            ScorePoint scorePoint_2_1WThroughW = new ScorePoint(
                                "2.4.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "身份证校对", "W3:W22", CheckPrs.CheckMode.Equal, true));
                            scorePoint_2_1WThroughW.setDescription(@"“身份证校对”工作表中，W3:W122应填入比对结果");
                            scorePoint_2_1WThroughW.setSolution(@"同上。");
                            scorePoint_2_1WThroughW.setTotalScore(1);
                            scorePoint_2_1WThroughW.setWrongInfoTemplet(@"当前“身份证校对”工作表，W3:W122比对结果填入的内容错误");
                            scorePoint_2_1WThroughW.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scorePoint_2_1WThroughW.getResult());
                            this.totalScore += scorePoint_2_1WThroughW.getUserScore();
                            foreach (string info in scorePoint_2_1WThroughW.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点2.3异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点2.5行
                        //评分点2.5
                        //步骤1：在“身份证校对”工作表中，选中W3单元格，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“新建规则”选项。弹出“新建格式规则”对话框，选择规则类型为“使用公式确定要设置格式的单元格”，在下面的文本框中输入“=IF($W3="错误",TRUE,FALSE)”。点击“格式”按钮，弹出“设置单元格格式”对话框，字体颜色为“红色”，填充色为“浅绿”，点击“确定”。步骤2：切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“管理规则”选项。弹出“条件格式规则管理”对话框，在“应用于”文本框中输入“=$B$3:$W$122”，点击“确定”。
                        try
                        {
                            // These are the accepted conditional-format formula texts, written
                            // without the leading equals sign Excel shows in its dialog. The list
                            // covers the bare comparison and its IF(...,TRUE,FALSE) wrapper, each
                            // with either operand order. The inner quotes are escaped, so the
                            // first entry is the formula text $W3="错误", with $W3 anchoring the
                            // column while the row follows each formatted cell.
                            List<string> condition = new List<string>
                            {
                                "$W3=\"错误\"",
                                "IF($W3=\"错误\",TRUE,FALSE)",
                                "\"错误\"=$W3",
                                "IF(\"错误\"=$W3,TRUE,FALSE)"
                            };
                            // Mode Has means the submission must contain a matching rule for
                            // B3:W122. Other rules may also be present. With isPriority false,
                            // rule priority order is not compared. The stop-if-true flag and the
                            // exact applied-to range are not compared.
                            ScorePoint scorePoint_2_5B3W122_pink = new ScorePoint(
                                "2.5.1",
                                CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref this.user_doc, ref this.answer_doc, "身份证校对", "B3:W122", CheckPrs.CheckMode.Has
                                    , refFormulas:condition, isPriority:false));
                            // Describes the expected effect, red text on a light-green fill. The
                            // call above receives only the applied-to range and the formula list,
                            // so this wording is display text.
                            scorePoint_2_5B3W122_pink.setDescription(@"“身份证校对”工作表中，应通过条件格式将错误证号所在的数据行以“红色”文字、浅绿类型的颜色填充");
                            scorePoint_2_5B3W122_pink.setSolution(@"步骤1：在“身份证校对”工作表中，选中W3单元格，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“新建规则”选项。弹出“新建格式规则”对话框，选择规则类型为“使用公式确定要设置格式的单元格”，在下面的文本框中输入“=IF($W3=""错误"",TRUE,FALSE)”。点击“格式”按钮，弹出“设置单元格格式”对话框，字体颜色为“红色”，填充色为“浅绿”，点击“确定”。步骤2：切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“管理规则”选项。弹出“条件格式规则管理”对话框，在“应用于”文本框中输入“=$B$3:$W$122”，点击“确定”。");
                            scorePoint_2_5B3W122_pink.setTotalScore(1);
                            scorePoint_2_5B3W122_pink.setWrongInfoTemplet(@"当前“身份证校对”工作表，未对错误证件号设置条件格式，或者条件格式设置错误");
                            scorePoint_2_5B3W122_pink.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scorePoint_2_5B3W122_pink.getResult());
                            this.totalScore += scorePoint_2_5B3W122_pink.getUserScore();
                            foreach (string info in scorePoint_2_5B3W122_pink.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点2.21异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.1
                        //评分点3.1
                        //参考2.1
                        //步骤1：在“员工档案”工作表中，选中C列，切换到“开始”选项卡，点击“数字”组中的“数字格式”下拉按钮，在下拉列表中选择“常规”。选中C3单元格，在编辑栏中输入公式“=IF(VLOOKUP(A3,身份证校对!$B$3:$W$122,22,0)="正确",VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),MID(VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),1,17)&VLOOKUP(A3,身份证校对!B$3:W$122,21,0))”，然后按回车键结束输入。选中C3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Compares the corrected ID numbers in column C of 员工档案 by text. The
                            // solution formula builds them from columns of 身份证校对, so a wrong
                            // answer there also surfaces here.
                            ScorePoint scrolePoint_3_1CThoughC = new ScorePoint(
                                "3.1.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "C3:C22", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_1CThoughC.setDescription(@"“员工档案”工作表中，C3:C122应填入正确的身份证号");
                            scrolePoint_3_1CThoughC.setSolution(@"步骤1：在“员工档案”工作表中，选中C列，切换到“开始”选项卡，点击“数字”组中的“数字格式”下拉按钮，在下拉列表中选择“常规”。选中C3单元格，在编辑栏中输入公式“=IF(VLOOKUP(A3,身份证校对!$B$3:$W$122,22,0)=""正确"",VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),MID(VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),1,17)&VLOOKUP(A3,身份证校对!B$3:W$122,21,0))”，然后按回车键结束输入。选中C3单元格，将光标移至单元格右下角，当光标变成&ldquo;+&rdquo;后，双击鼠标进行填充。");
                            scrolePoint_3_1CThoughC.setTotalScore(1);
                            scrolePoint_3_1CThoughC.setWrongInfoTemplet(@"当前“员工档案”工作表，C列的身份证号填入错误");
                            scrolePoint_3_1CThoughC.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_1CThoughC.getResult());
                            this.totalScore += scrolePoint_3_1CThoughC.getUserScore();
                            foreach (string info in scrolePoint_3_1CThoughC.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.2
                        //评分点3.2
                        //步骤1:在“员工档案”工作表中，选中F3单元格，在编辑栏中输入公式“=INT((DATE(2016,12,31)-E3)/365)”，然后按回车键结束输入。选中F3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Compares the age column F by text. The solution derives age as
                            // INT((DATE(2016,12,31)-E3)/365); for example, a birth date 10,000
                            // days earlier gives INT(27.39), which is 27.
                            ScorePoint scrolePoint_3_2F3ThroughF122 = new ScorePoint(
                                "3.2.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "F3:F22", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_2F3ThroughF122.setDescription(@"“员工档案”工作表中，F3:F122应填入正确的年龄");
                            scrolePoint_3_2F3ThroughF122.setSolution(@"步骤1：在“员工档案”工作表中，选中F3单元格，在编辑栏中输入公式“=INT((DATE(2016,12,31)-E3)/365)”，然后按回车键结束输入。选中F3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scrolePoint_3_2F3ThroughF122.setTotalScore(1);
                            scrolePoint_3_2F3ThroughF122.setWrongInfoTemplet(@"当前“员工档案”工作表，F列的员工年龄计算结果填入错误");
                            scrolePoint_3_2F3ThroughF122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_2F3ThroughF122.getResult());
                            this.totalScore += scrolePoint_3_2F3ThroughF122.getUserScore();
                            foreach (string info in scrolePoint_3_2F3ThroughF122.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.2异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.3
                        //评分点3.3
                        //步骤1：点击“工作状态”单元格中的筛选按钮，在下拉列表中，只勾选“（空白）”，点击“确定”。在L10单元格输入“在职”，向下拖动填充柄填充到最后一个单元格。最后点击“工作状态”单元格筛选栏下的“从“工作状态”中清除筛选”选项。
                        try
                        {
                            // The range starts at row 1, so the header cells L1 and L2 are
                            // compared along with the filled-in status values. A renamed header
                            // therefore also fails this point.
                            ScorePoint scrolePoint_3_3LThroughL122 = new ScorePoint(
                                "3.3.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "L1:L122", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_3LThroughL122.setDescription(@"“员工档案”工作表中，应在L列的空白单元格中填入文本“在职”");
                            scrolePoint_3_3LThroughL122.setSolution(@"步骤1：点击“工作状态”单元格中的筛选按钮，在下拉列表中，只勾选“（空白）”，点击“确定”。在L10单元格输入“在职”，向下拖动填充柄填充到最后一个单元格。最后点击“工作状态”单元格筛选栏下的“从“工作状态”中清除筛选”选项。");
                            scrolePoint_3_3LThroughL122.setTotalScore(1);
                            scrolePoint_3_3LThroughL122.setWrongInfoTemplet(@"当前“员工档案”工作表，L列的员工工作状态填入错误");
                            scrolePoint_3_3LThroughL122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_3LThroughL122.getResult());
                            this.totalScore += scrolePoint_3_3LThroughL122.getUserScore();
                            foreach (string info in scrolePoint_3_3LThroughL122.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.3异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.5
                        //评分点3.5
                        //步骤1：选中M3单元格，在编辑栏中输入公式“=CEILING(IF(OR(L3="退休",L3="离职"),(K3-J3)/365,(DATE(2016,12,31)-J3)/365),0.5)”，然后按回车键结束输入。选中M3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中M列，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数位数为1，点击“确定”。
                        try
                        {
                            // Compares the service-length column M. The solution rounds the year
                            // count up to a multiple of 0.5 with CEILING, so 3.2 years becomes 3.5
                            // and 4.0 stays 4.0.
                            ScorePoint scrolePoint_3_5M3ThroughM122 = new ScorePoint(
                                "3.4.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "M3:M22", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_5M3ThroughM122.setDescription(@"“员工档案”工作表中，应在M列计算工龄");
                            scrolePoint_3_5M3ThroughM122.setSolution(@"步骤1：选中M3单元格，在编辑栏中输入公式“=CEILING(IF(OR(L3=""退休"",L3=""离职""),(K3-J3)/365,(DATE(2016,12,31)-J3)/365),0.5)”，然后按回车键结束输入。选中M3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中M列，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数位数为1，点击“确定”。");
                            scrolePoint_3_5M3ThroughM122.setTotalScore(1);
                            scrolePoint_3_5M3ThroughM122.setWrongInfoTemplet(@"当前“员工档案”工作表，M列计算错误");
                            scrolePoint_3_5M3ThroughM122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_5M3ThroughM122.getResult());
                            this.totalScore += scrolePoint_3_5M3ThroughM122.getUserScore();
                            foreach (string info in scrolePoint_3_5M3ThroughM122.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.5异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.6
                        //评分点3.6
                        //步骤1：选中O3单元格，在编辑栏中输入公式“=M3*50”，然后按回车键结束输入。选中O3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Compares the seniority pay column O. The solution gives O as M times
                            // 50, so a service length of 3.5 yields 175.
                            ScorePoint scrolePoint_3_6O3ThroughO122 = new ScorePoint(
                                "3.5.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "O3:O22", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_6O3ThroughO122.setDescription(@"“员工档案”工作表中，应在O列计算每位员工的工龄工资");
                            scrolePoint_3_6O3ThroughO122.setSolution(@"步骤1：选中O3单元格，在编辑栏中输入公式“=M3*50”，然后按回车键结束输入。选中O3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scrolePoint_3_6O3ThroughO122.setTotalScore(1);
                            scrolePoint_3_6O3ThroughO122.setWrongInfoTemplet(@"当前“员工档案”工作表，O列每位员工的工龄工资计算错误");
                            scrolePoint_3_6O3ThroughO122.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_6O3ThroughO122.getResult());
                            this.totalScore += scrolePoint_3_6O3ThroughO122.getUserScore();
                            foreach (string info in scrolePoint_3_6O3ThroughO122.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.6异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点3.7
                        //评分点3.7
                        //步骤1：选中Q3单元格，在编辑栏中输入公式“=N3+O3+P3”，然后按回车键结束输入。选中Q3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Compares the total pay column Q, which the solution computes as
                            // N+O+P for each row.
                            ScorePoint scrolePoint_3_7P3ThroughP12 = new ScorePoint(
                                "3.6.1",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "员工档案", "Q3:Q12", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_3_7P3ThroughP12.setDescription(@"“员工档案”工作表中，应在Q列计算工资总额");
                            scrolePoint_3_7P3ThroughP12.setSolution(@"步骤1：选中Q3单元格，在编辑栏中输入公式“=N3+O3+P3”，然后按回车键结束输入。选中Q3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scrolePoint_3_7P3ThroughP12.setTotalScore(1);
                            scrolePoint_3_7P3ThroughP12.setWrongInfoTemplet(@"当前“员工档案”工作表，Q列工资总额计算错误");
                            scrolePoint_3_7P3ThroughP12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_3_7P3ThroughP12.getResult());
                            this.totalScore += scrolePoint_3_7P3ThroughP12.getUserScore();
                            foreach (string info in scrolePoint_3_7P3ThroughP12.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点3.7异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.1.1
                        //评分点4.1.1
                        //步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。
                        try
                        {
                            // Point 4.1.1 checks that the right employees' numbers, names and
                            // totals were copied into 社保计算, whatever their order. Its delegate
                            // turns each of the three columns into a sorted, index-keyed list, so
                            // row order does not affect this comparison.
                            ScorePoint scrolePoint_4_1BThroughD103 = new ScorePoint(
                                "4.1.1",
                                CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // Reads B, C and D over rows 4 to 103 as three separate
                                    // cell-value objects, passing the same true flag that
                                    // CheckCellText calls use elsewhere.
                                    JObject a = GetPrs.GetCellValue(ref doc, "社保计算", "B4:B103", true);
                                    JObject b = GetPrs.GetCellValue(ref doc, "社保计算", "C4:C103", true);
                                    JObject c = GetPrs.GetCellValue(ref doc, "社保计算", "D4:D103", true);
                                    // Scratch list reused for all three columns; it holds one
                                    // column's values as strings while they are sorted.
                                    ArrayList tmp = new ArrayList();
                                    var index = 0;
                                    // Only the value of each cell is kept; its address is dropped,
                                    // which is what lets the comparison ignore where a value sits.
                                    foreach (var kv in a)
                                    {
                                        tmp.Add(kv.Value.ToString());
                                    }
                                    // ArrayList.Sort with no comparer orders these strings as
                                    // text, so digit strings sort by character rather than by
                                    // number: 10 comes before 9. Each column is sorted on its own,
                                    // so the comparison covers each column's sorted values, not
                                    // which name shares a row with which number.
                                    tmp.Sort();
                                    foreach (string t in tmp)
                                    {
                                        // index++ + "B" concatenates the index before the
                                        // increment with the column letter. The first sorted value
                                        // gets key 0B and the next 1B; for example, E003 and E001
                                        // become 0B:E001 and 1B:E003. Keys never repeat, so
                                        // values.Add cannot hit a duplicate.
                                        values.Add(index++ + "B", t);
                                    }
                                    // Restarting at 0 gives column C keys 0C, 1C and so on.
                                    // Clearing the scratch list keeps column B's strings out of
                                    // the C sort.
                                    index = 0;
                                    tmp.Clear();
                                    foreach (var kv in b)
                                    {
                                        tmp.Add(kv.Value.ToString());
                                    }
                                    // Same text ordering as for column B; names are sorted by the
                                    // default string comparer, independently of the employee
                                    // numbers.
                                    tmp.Sort();
                                    foreach (string t in tmp)
                                    {
                                        // Suffix C keeps these keys apart from the B keys even
                                        // though both start at index 0.
                                        values.Add(index++ + "C", t);
                                    }
                                    // Resets index and the scratch list again so the D keys start
                                    // at 0D and contain only column D values.
                                    index = 0;
                                    tmp.Clear();
                                    foreach (var kv in c)
                                    {
                                        tmp.Add(kv.Value.ToString());
                                    }
                                    // Totals are sorted as strings too, so 10000 precedes 9000 in
                                    // this list.
                                    tmp.Sort();
                                    foreach (string t in tmp)
                                    {
                                        values.Add(index++ + "D", t);
                                    }
                                    index = 0;
                                    tmp.Clear();
                                }, CheckPrs.CheckMode.Equal));
                            scrolePoint_4_1BThroughD103.setDescription(@"“社保计算”工作表中，将“在职”员工的“员工编号”、“姓名”和“工资总额”填入B、C、D列中");
                            scrolePoint_4_1BThroughD103.setSolution(@"步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。");
                            scrolePoint_4_1BThroughD103.setTotalScore(1);
                            scrolePoint_4_1BThroughD103.setWrongInfoTemplet(@"当前“社保计算”工作表中，未将“在职”员工的“员工编号”、“姓名”和“工资总额”填入B、C、D列中或填入数据错误");
                            scrolePoint_4_1BThroughD103.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_4_1BThroughD103.getResult());
                            this.totalScore += scrolePoint_4_1BThroughD103.getUserScore();
                            foreach (string info in scrolePoint_4_1BThroughD103.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.1.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.1.2
                        //评分点4.1.2
                        //步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。
                        try
                        {
                            // Unlike 4.1.1, no sorting happens before the comparison. The user's
                            // own row order in B4:B10 reaches CheckCellText, which is how an
                            // ascending sort by 员工编号 is rewarded.
                            ScorePoint scrolePoint_4_1B4ThroughB12 = new ScorePoint(
                                "4.1.2",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "社保计算", "B4:B10", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_4_1B4ThroughB12.setDescription(@"“社保计算”工作表中，应按员工编号由小到大排序");
                            scrolePoint_4_1B4ThroughB12.setSolution(@"步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。");
                            scrolePoint_4_1B4ThroughB12.setTotalScore(1);
                            scrolePoint_4_1B4ThroughB12.setWrongInfoTemplet(@"当前“社保计算”工作表，B列“员工编号”填入错误，或者未按“升序”排序");
                            scrolePoint_4_1B4ThroughB12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_4_1B4ThroughB12.getResult());
                            this.totalScore += scrolePoint_4_1B4ThroughB12.getUserScore();
                            foreach (string info in scrolePoint_4_1B4ThroughB12.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.1.2异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.2.1
                        //评分点4.2.1
                        //步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。
                        try
                        {
                            // Compares the workbook-level defined name 人均月工资 between user and
                            // answer under Equal; no sheet is passed, matching the workbook scope
                            // the solution asks for.
                            ScorePoint scrolePoint_4_2DefinedName = new ScorePoint(
                                "4.2.1",
                                CheckPrs.CheckDefinedName(ref this.user_doc, ref this.answer_doc, "人均月工资", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_2DefinedName.setDescription(@"“社保计算”工作表中，将7086定义为常量“人均月工资”");
                            scrolePoint_4_2DefinedName.setSolution(@"步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。");
                            scrolePoint_4_2DefinedName.setTotalScore(1);
                            scrolePoint_4_2DefinedName.setWrongInfoTemplet(@"未将人均月工资“7086”定义为名称“人均月工资”。");
                            scrolePoint_4_2DefinedName.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_2DefinedName.getResult());
                            this.totalScore += scrolePoint_4_2DefinedName.getUserScore();
                            foreach (string info in scrolePoint_4_2DefinedName.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.2.2
                        //评分点4.2.2
                        //步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。步骤2：在“社保计算”工作表中，选中E4单元格，在编辑栏中输入公式“=IF(D4<人均月工资*0.6,人均月工资*0.6,IF(D4>人均月工资*3,人均月工资*3,D4))”，然后按回车键结束输入。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Checks column E by cell value rather than text. The solution clamps
                            // D between 0.6 and 3 times 人均月工资 (7086), that is between 4251.6 and
                            // 21258. So D = 3000 gives 4251.6, D = 8000 stays 8000, and D = 25000
                            // gives 21258.
                            ScorePoint scrolePoint_4_2E4ThroughE10 = new ScorePoint(
                                "4.2.2",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "E4:E10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_2E4ThroughE10.setDescription(@"“社保计算”工作表中，应在E列计算社保基数");
                            scrolePoint_4_2E4ThroughE10.setSolution(@"步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。步骤2：在“社保计算”工作表中，选中E4单元格，在编辑栏中输入公式“=IF(D4<人均月工资*0.6,人均月工资*0.6,IF(D4>人均月工资*3,人均月工资*3,D4))”，然后按回车键结束输入。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scrolePoint_4_2E4ThroughE10.setTotalScore(1);
                            scrolePoint_4_2E4ThroughE10.setWrongInfoTemplet(@"当前“社保计算”工作表E列“社保基数”列计算错误");
                            scrolePoint_4_2E4ThroughE10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_2E4ThroughE10.getResult());
                            this.totalScore += scrolePoint_4_2E4ThroughE10.getUserScore();
                            foreach (string info in scrolePoint_4_2E4ThroughE10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.2异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.1
                        //评分点4.3.1
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // First of ten value checks over columns F to O, each worth 0.6 and
                            // together worth 6. The solution computes F as the base in E times a
                            // rate cell on 社保费率.
                            ScorePoint scrolePoint_4_3F4ThroughF10 = new ScorePoint(
                                "4.3.1",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "F4:F10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3F4ThroughF10.setDescription(@"“社保计算”工作表中，应在F列计算养老公司负担");
                            scrolePoint_4_3F4ThroughF10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3F4ThroughF10.setTotalScore(0.6);
                            scrolePoint_4_3F4ThroughF10.setWrongInfoTemplet(@"当前“社保计算”工作表F列“养老公司负担”列计算错误");
                            scrolePoint_4_3F4ThroughF10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3F4ThroughF10.getResult());
                            this.totalScore += scrolePoint_4_3F4ThroughF10.getUserScore();
                            foreach (string info in scrolePoint_4_3F4ThroughF10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.3异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.2
                        //评分点4.3.2
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Same value comparison for column G; the solution text is shared
                            // across the F to N columns, whose rates come from other cells of
                            // 社保费率.
                            ScorePoint scrolePoint_4_3G4ThroughG10 = new ScorePoint(
                                "4.3.2",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "G4:G10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3G4ThroughG10.setDescription(@"“社保计算”工作表中，应在G列计算养老个人负担");
                            scrolePoint_4_3G4ThroughG10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3G4ThroughG10.setTotalScore(0.6);
                            scrolePoint_4_3G4ThroughG10.setWrongInfoTemplet(@"当前“社保计算”工作表G列“养老个人负担”列计算错误");
                            scrolePoint_4_3G4ThroughG10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3G4ThroughG10.getResult());
                            this.totalScore += scrolePoint_4_3G4ThroughG10.getUserScore();
                            foreach (string info in scrolePoint_4_3G4ThroughG10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.4异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.3
                        //评分点4.3.3
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column H over rows 4 to 10, the same row span as the
                            // other 4.3 points.
                            ScorePoint scrolePoint_4_3H4ThroughH10 = new ScorePoint(
                                "4.3.3",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "H4:H10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3H4ThroughH10.setDescription(@"“社保计算”工作表中，应在H列计算失业公司负担");
                            scrolePoint_4_3H4ThroughH10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3H4ThroughH10.setTotalScore(0.6);
                            scrolePoint_4_3H4ThroughH10.setWrongInfoTemplet(@"当前“社保计算”工作表H列“失业公司负担”列计算错误。");
                            scrolePoint_4_3H4ThroughH10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3H4ThroughH10.getResult());
                            this.totalScore += scrolePoint_4_3H4ThroughH10.getUserScore();
                            foreach (string info in scrolePoint_4_3H4ThroughH10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.5异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.4
                        //评分点4.3.4
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column I, using the same CheckCellValue call shape
                            // as its neighbours.
                            ScorePoint scrolePoint_4_3I4ThroughI10 = new ScorePoint(
                                "4.3.4",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "I4:I10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3I4ThroughI10.setDescription(@"“社保计算”工作表中，应在I列计算失业个人负担");
                            scrolePoint_4_3I4ThroughI10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3I4ThroughI10.setTotalScore(0.6);
                            scrolePoint_4_3I4ThroughI10.setWrongInfoTemplet(@"当前“社保计算”工作表I列“失业个人负担”列计算错误");
                            scrolePoint_4_3I4ThroughI10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3I4ThroughI10.getResult());
                            this.totalScore += scrolePoint_4_3I4ThroughI10.getUserScore();
                            foreach (string info in scrolePoint_4_3I4ThroughI10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.6异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.5
                        //评分点4.3.5
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column J over rows 4 to 10.
                            ScorePoint scrolePoint_4_3J4ThroughJ10 = new ScorePoint(
                                "4.3.5",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "J4:J10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3J4ThroughJ10.setDescription(@"“社保计算”工作表中，应在J列计算工伤公司负担");
                            scrolePoint_4_3J4ThroughJ10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3J4ThroughJ10.setTotalScore(0.6);
                            scrolePoint_4_3J4ThroughJ10.setWrongInfoTemplet(@"当前“社保计算”工作表J列“工伤公司负担”列计算错误");
                            scrolePoint_4_3J4ThroughJ10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3J4ThroughJ10.getResult());
                            this.totalScore += scrolePoint_4_3J4ThroughJ10.getUserScore();
                            foreach (string info in scrolePoint_4_3J4ThroughJ10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.7异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.6
                        //评分点4.3.6
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column K over rows 4 to 10.
                            ScorePoint scrolePoint_4_3K4ThroughK10 = new ScorePoint(
                                "4.3.6",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "K4:K10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3K4ThroughK10.setDescription(@"“社保计算”工作表中，应在K列计算工伤个人负担");
                            scrolePoint_4_3K4ThroughK10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3K4ThroughK10.setTotalScore(0.6);
                            scrolePoint_4_3K4ThroughK10.setWrongInfoTemplet(@"当前“社保计算”工作表K列“工伤个人负担”列计算错误");
                            scrolePoint_4_3K4ThroughK10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3K4ThroughK10.getResult());
                            this.totalScore += scrolePoint_4_3K4ThroughK10.getUserScore();
                            foreach (string info in scrolePoint_4_3K4ThroughK10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.8异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.7
                        //评分点4.3.7
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column L over rows 4 to 10.
                            ScorePoint scrolePoint_4_3L4ThroughL10 = new ScorePoint(
                                "4.3.7",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "L4:L10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3L4ThroughL10.setDescription(@"“社保计算”工作表中，应在L列计算生育公司负担");
                            scrolePoint_4_3L4ThroughL10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3L4ThroughL10.setTotalScore(0.6);
                            scrolePoint_4_3L4ThroughL10.setWrongInfoTemplet(@"当前“社保计算”工作表L列“生育公司负担”列计算错误");
                            scrolePoint_4_3L4ThroughL10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3L4ThroughL10.getResult());
                            this.totalScore += scrolePoint_4_3L4ThroughL10.getUserScore();
                            foreach (string info in scrolePoint_4_3L4ThroughL10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.9异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.8
                        //评分点4.3.8
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column M over rows 4 to 10.
                            ScorePoint scrolePoint_4_3M4ThroughM10 = new ScorePoint(
                                "4.3.8",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "M4:M10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3M4ThroughM10.setDescription(@"“社保计算”工作表中，应在M列计算生育个人负担");
                            scrolePoint_4_3M4ThroughM10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3M4ThroughM10.setTotalScore(0.6);
                            scrolePoint_4_3M4ThroughM10.setWrongInfoTemplet(@"当前“社保计算”工作表M列“生育个人负担”列计算错误");
                            scrolePoint_4_3M4ThroughM10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3M4ThroughM10.getResult());
                            this.totalScore += scrolePoint_4_3M4ThroughM10.getUserScore();
                            foreach (string info in scrolePoint_4_3M4ThroughM10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.10异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.9
                        //评分点4.3.9
                        //步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。
                        try
                        {
                            // Value check for column N, the last column covered by the shared
                            // F-to-N solution text.
                            ScorePoint scrolePoint_4_3N4ThroughN10 = new ScorePoint(
                                "4.3.9",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "N4:N10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3N4ThroughN10.setDescription(@"“社保计算”工作表中，应在N列计算医疗公司负担");
                            scrolePoint_4_3N4ThroughN10.setSolution(@"步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                            scrolePoint_4_3N4ThroughN10.setTotalScore(0.6);
                            scrolePoint_4_3N4ThroughN10.setWrongInfoTemplet(@"当前“社保计算”工作表N列“医疗公司负担”列计算错误");
                            scrolePoint_4_3N4ThroughN10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3N4ThroughN10.getResult());
                            this.totalScore += scrolePoint_4_3N4ThroughN10.getUserScore();
                            foreach (string info in scrolePoint_4_3N4ThroughN10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.11异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.3.10
                        //评分点4.3.10
                        //步骤1：选中O4单元格，在编辑栏中输入公式“=E4*社保费率!$C$8+社保费率!$D$8”，然后按回车键结束输入。选中O4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。
                        try
                        {
                            // Column O has its own formula: base times rate plus a fixed amount,
                            // E4*社保费率!$C$8+社保费率!$D$8. For a base of 5000, a rate r and a fixed d,
                            // the expected value is 5000r+d.
                            ScorePoint scrolePoint_4_3O4ThroughO10 = new ScorePoint(
                                "4.3.10",
                                CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc, "社保计算", "O4:O10", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_3O4ThroughO10.setDescription(@"“社保计算”工作表中，应在O列计算医疗个人负担");
                            scrolePoint_4_3O4ThroughO10.setSolution(@"步骤1：选中O4单元格，在编辑栏中输入公式“=E4*社保费率!$C$8+社保费率!$D$8”，然后按回车键结束输入。选中O4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                            scrolePoint_4_3O4ThroughO10.setTotalScore(0.6);
                            scrolePoint_4_3O4ThroughO10.setWrongInfoTemplet(@"当前“社保计算”工作表O列“医疗个人负担”列计算错误");
                            scrolePoint_4_3O4ThroughO10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_4_3O4ThroughO10.getResult());
                            this.totalScore += scrolePoint_4_3O4ThroughO10.getUserScore();
                            foreach (string info in scrolePoint_4_3O4ThroughO10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.12异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.4.1
                        //评分点4.4.1
                        //步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。
                        try
                        {
                            // Checks the number format codes over D4:O103 in Has mode rather than
                            // requiring every code to equal the answer's, which is what
                            // "appropriate format" in the description relies on.
                            ScorePoint scrolePoint_4_4D4ThroughO103 = new ScorePoint(
                                "4.4.1",
                                CheckPrs.CheckCellNumberingFormatCode(ref this.user_doc,ref this.answer_doc,"社保计算","D4:O103", CheckPrs.CheckMode.Has));
                            scrolePoint_4_4D4ThroughO103.setDescription(@"“社保计算”工作表中，应设置恰当的数字格式");
                            scrolePoint_4_4D4ThroughO103.setSolution(@"步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                            scrolePoint_4_4D4ThroughO103.setTotalScore(0.6);
                            scrolePoint_4_4D4ThroughO103.setWrongInfoTemplet(@"当前“社保计算”表中，未设置恰当的数字格式");
                            scrolePoint_4_4D4ThroughO103.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_4_4D4ThroughO103.getResult());
                            this.totalScore += scrolePoint_4_4D4ThroughO103.getUserScore();
                            foreach (string info in scrolePoint_4_4D4ThroughO103.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.4.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.4.2
                        //评分点4.4.2
                        //步骤1：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。
                        try
                        {
                            // Checks in Has mode that a table style is applied over B3:O103, so
                            // the candidate may pick any style the check accepts rather than one
                            // specific style.
                            ScorePoint scrolePoint_4_4B3 = new ScorePoint(
                                "4.4.2",
                                CheckPrs.CheckTableStyleName(ref this.user_doc,ref this.answer_doc,"社保计算","B3:O103", CheckPrs.CheckMode.Has));
                            scrolePoint_4_4B3.setDescription(@"“社保计算”工作表中，应套用一个表格格式");
                            scrolePoint_4_4B3.setSolution(@"步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                            scrolePoint_4_4B3.setTotalScore(0.6);
                            scrolePoint_4_4B3.setWrongInfoTemplet(@"当前“社保计算”表B3:O103区域未套用一个表格格式");
                            scrolePoint_4_4B3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_4_4B3.getResult());
                            this.totalScore += scrolePoint_4_4B3.getUserScore();
                            foreach (string info in scrolePoint_4_4B3.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.13异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点4.4.3
                        //评分点4.4.3
                        //步骤1： 选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。
                        try
                        {
                            // Compares the table's autofilter state over B3:O103 under Equal, so
                            // the user table must match the answer's filter setting, which the
                            // solution removes in its last step.
                            ScorePoint scrolePoint_4_4_3 = new ScorePoint(
                                "4.4.3",
                                CheckPrs.CheckTableAutoFilter(ref this.user_doc, ref this.answer_doc, "社保计算", "B3:O103", CheckPrs.CheckMode.Equal));
                            scrolePoint_4_4_3.setDescription(@"“社保计算”工作表中，应取消自动筛选标记");
                            scrolePoint_4_4_3.setSolution(@"步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                            scrolePoint_4_4_3.setTotalScore(0.6);
                            scrolePoint_4_4_3.setWrongInfoTemplet(@"当前“社保计算”表未取消自动筛选标记");
                            scrolePoint_4_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_4_4_3.getResult());
                            this.totalScore += scrolePoint_4_4_3.getUserScore();
                            foreach (string info in scrolePoint_4_4_3.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点4.14异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.1.1
                        //评分点5.1.1
                        //步骤1：在“社保计算”工作表中，选中数据区域B3:O103，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。弹出“创建数据透视表”对话框，点击“确定”。步骤2：双击新建工作表的表标签，将表名称改成“透视分析”。步骤3：在“数据透视表字段列表”任务窗格中，将“社保基数”拖动到“行标签”，“员工编号”拖动到“数值”，拖动两次“工资总额”到“数值”。步骤4：选中“行标签”下的第一个单元格，点击鼠标右键，在下拉列表中，选择“创建组”。弹出“组合”对话框，在“起始于”文本框中输入4200，“终止于”文本框中输入22200，“步长”文本框中输入3000，点击“确定”。步骤5：选中“透视分析”工作表中的D4:D9区域，单击鼠标右键，在下拉列表中，选择“值显示方式”中的“总计的百分比”。步骤6：选中A3单元格，在编辑栏中，将“行标签”改成“社保基数”。用同样的方法，参照“图1 数据透视表样例”，分别修改列标题名称。步骤7：选中“工资总额（元）”列数据（C4:C10），单击鼠标右键，在下拉列表中，选择“设置单元格格式”。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数点位数为2，勾选“使用千位分隔符”，点击“确定”。步骤8：选中整个数据透视表数据区域（A3:D10），切换到“数据透视表工具|设计”选项卡，单击“数据透视表样式”组中的下拉按钮，在下拉列表中，为数据透视表选择一种样式。步骤9：完成所有设置后，将“Excel.xlsx”保存并关闭。
                        try
                        {
                            // Only checks that a sheet named 透视分析 exists; the later 5.x points
                            // assume this sheet and report through their own catch blocks if it is
                            // absent.
                            ScorePoint scrolePoint_5_1SheetExist = new ScorePoint(
                                "5.1.1",
                                CheckPrs.CheckSheetExist(ref this.user_doc, ref this.answer_doc, "透视分析"));
                            scrolePoint_5_1SheetExist.setDescription(@"应存在新工作表“透视分析”");
                            scrolePoint_5_1SheetExist.setSolution(@"步骤1：在“社保计算”工作表中，选中数据区域B3:O103，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。弹出“创建数据透视表”对话框，点击“确定”。步骤2：双击新建工作表的表标签，将表名称改成“透视分析”。步骤3：在“数据透视表字段列表”任务窗格中，将“社保基数”拖动到“行标签”，“员工编号”拖动到“数值”，拖动两次“工资总额”到“数值”。步骤4：选中“行标签”下的第一个单元格，点击鼠标右键，在下拉列表中，选择“创建组”。弹出“组合”对话框，在“起始于”文本框中输入4200，“终止于”文本框中输入22200，“步长”文本框中输入3000，点击“确定”。步骤5：选中“透视分析”工作表中的D4:D9区域，单击鼠标右键，在下拉列表中，选择“值显示方式”中的“总计的百分比”。步骤6：选中A3单元格，在编辑栏中，将“行标签”改成“社保基数”。用同样的方法，参照“图1 数据透视表样例”，分别修改列标题名称。步骤7：选中“工资总额（元）”列数据（C4:C10），单击鼠标右键，在下拉列表中，选择“设置单元格格式”。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数点位数为2，勾选“使用千位分隔符”，点击“确定”。步骤8：选中整个数据透视表数据区域（A3:D10），切换到“数据透视表工具|设计”选项卡，单击“数据透视表样式”组中的下拉按钮，在下拉列表中，为数据透视表选择一种样式。步骤9：完成所有设置后，将“Excel.xlsx”保存并关闭。");
                            scrolePoint_5_1SheetExist.setTotalScore(0.5);
                            scrolePoint_5_1SheetExist.setWrongInfoTemplet(@"当前不存在“透视分析”工作表");
                            scrolePoint_5_1SheetExist.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            this.result.Add(scrolePoint_5_1SheetExist.getResult());
                            this.totalScore += scrolePoint_5_1SheetExist.getUserScore();
                            foreach (string info in scrolePoint_5_1SheetExist.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.1.1异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.1.2
                        //评分点5.1.2
                        //“透视分析”工作表中存在从A3单元格开始的数据透视表
                        try
                        {
                            // Point 5.1.2 carries the largest single weight, 3. Its delegate adds
                            // one key when the 透视分析 sheet holds a pivot table placed at A3;
                            // otherwise values stays empty.
                            ScorePoint scrolePoint_8_1TableFromA3 = new ScorePoint(
                                "5.1.2",
                                CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // Looks up the sheet by name; a missing sheet leaves sheet
                                    // null and skips the scan without throwing.
                                    WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "透视分析");
                                    if (sheet != null)
                                    {
                                        // Scans every pivot table part on the sheet, since the
                                        // sheet may hold more than one.
                                        foreach (PivotTablePart p in sheet.PivotTableParts)
                                        {
                                            // The test is a substring match on the reference text,
                                            // so a table whose location reads A3:D10 passes, while
                                            // one at B3:E10 does not.
                                            if (p.PivotTableDefinition.Location.Reference.ToString().Contains(@"A3"))
                                            {
                                                values.Add(@"PivotTableDefinition", true);
                                                // Stopping at the first match keeps values.Add from
                                                // being called twice with the same key, which
                                                // JObject would reject.
                                                break;
                                            }
                                        }
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            scrolePoint_8_1TableFromA3.setDescription(@"“透视分析”工作表中，应从A3单元格开始生成数据透视表");
                            scrolePoint_8_1TableFromA3.setSolution(@" ");
                            scrolePoint_8_1TableFromA3.setTotalScore(3);
                            scrolePoint_8_1TableFromA3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scrolePoint_8_1TableFromA3.setWrongInfoTemplet(@"当前在“透视分析”工作表中，未找到数据透视表或数据透视表不是从A3单元格开始的");

                            this.result.Add(scrolePoint_8_1TableFromA3.getResult());
                            this.totalScore += scrolePoint_8_1TableFromA3.getUserScore();
                            foreach (string info in scrolePoint_8_1TableFromA3.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点8.1异常({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.1.3
                        //评分点5.1.3
                        try
                        {
                            // Reuses the variable name from 5.1.2; each try block is its own
                            // scope, so the two declarations do not clash.
                            ScorePoint scrolePoint_8_1TableFromA3 = new ScorePoint(
                                "5.1.3",
                               CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                               {
                                   // Fetches the pivot row field and three data-field names from
                                   // 透视分析 through GetPrs, passing the numeric arguments as shown;
                                   // the third argument of the data-field calls selects the 1st,
                                   // 2nd and 3rd lookup.
                                   JObject Rowfield = GetPrs.GetPivotTableRowField(ref doc, "透视分析", 1, 1);
                                   JObject DataField1 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 1);
                                   JObject DataField2 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 2);
                                   JObject DataField3 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 3);

                                   // Each lookup is stored as a nested object under its own key,
                                   // so the whole returned object, not just one property, takes
                                   // part in the comparison. The keys are spelled DataFild
                                   // throughout.
                                   values.Add(@"Rowfield", Rowfield);
                                   values.Add(@"DataFild1", DataField1);
                                   values.Add(@"DataFild2", DataField2);
                                   values.Add(@"DataFild3", DataField3);
                               }, CheckPrs.CheckMode.Equal));
                            scrolePoint_8_1TableFromA3.setDescription(@"“透视分析”工作表中，列标题应与示例图相同");
                            scrolePoint_8_1TableFromA3.setSolution(@" ");
                            scrolePoint_8_1TableFromA3.setTotalScore(1);
                            scrolePoint_8_1TableFromA3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scrolePoint_8_1TableFromA3.setWrongInfoTemplet(@"当前在“透视分析”工作表中，列标题与示例图不同");
                            this.result.Add(scrolePoint_8_1TableFromA3.getResult());
                            this.totalScore += scrolePoint_8_1TableFromA3.getUserScore();
                            foreach (string info in scrolePoint_8_1TableFromA3.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.1.3异常({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.1.4
                        //评分点5.1.4
                        try
                        {
                            // Compares the grouped row labels in A4:A10 by text; the grouping from
                            // 4200 to 22200 in steps of 3000 described in the solution determines
                            // these labels.
                            ScorePoint scrolePoint_5_3A4ThroughA10 = new ScorePoint(
                                "5.1.4",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "透视分析", "A4:A10", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_5_3A4ThroughA10.setDescription(@"“透视分析”工作表中，应参考样例调整A列");
                            scrolePoint_5_3A4ThroughA10.setSolution(@"同上。");
                            scrolePoint_5_3A4ThroughA10.setTotalScore(1);
                            scrolePoint_5_3A4ThroughA10.setWrongInfoTemplet(@"当前“透视分析”表A列与参考样例不一致");
                            scrolePoint_5_3A4ThroughA10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_5_3A4ThroughA10.getResult());
                            this.totalScore += scrolePoint_5_3A4ThroughA10.getUserScore();
                            foreach (string info in scrolePoint_5_3A4ThroughA10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.3异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.1.5
                        //评分点5.1.5
                        try
                        {
                            // Compares column D by text, which holds the percent-of-total values
                            // the solution sets through 值显示方式.
                            ScorePoint scrolePoint_5_3D4ThroughD10 = new ScorePoint(
                                "5.1.5",
                                CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "透视分析", "D4:D10", CheckPrs.CheckMode.Equal, true));
                            scrolePoint_5_3D4ThroughD10.setDescription(@"“透视分析”工作表中，应参考样例调整D列");
                            scrolePoint_5_3D4ThroughD10.setSolution(@"同上。");
                            scrolePoint_5_3D4ThroughD10.setTotalScore(1);
                            scrolePoint_5_3D4ThroughD10.setWrongInfoTemplet(@"当前“透视分析”表D列与参考样例不一致");
                            scrolePoint_5_3D4ThroughD10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_5_3D4ThroughD10.getResult());
                            this.totalScore += scrolePoint_5_3D4ThroughD10.getUserScore();
                            foreach (string info in scrolePoint_5_3D4ThroughD10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.3异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.2.1
                        //评分点5.2.1
                        try
                        {
                            // Point 5.2.1 accepts any format code with a thousands separator and
                            // exactly two decimals, rather than matching the answer's code
                            // verbatim.
                            ScorePoint scrolePoint_5_4C4ThroughC10 = new ScorePoint(
                                "5.2.1",
                                CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // Reads the format code of each cell in C4:C10 into one object
                                    // keyed per cell.
                                    JObject data = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析",
                                        new string[] {
                                            "C4:C10"
                                        });
                                    // Writes the collected codes to standard output; grading does
                                    // not depend on it.
                                    Console.WriteLine(data);
                                    foreach (var kv in data)
                                    {
                                        // All three tests are on the code text. #,##0.00 passes.
                                        // #,##0.000 fails because it contains 0.000. 0.00 alone
                                        // fails because it lacks #,##0, and #,##0 alone fails
                                        // because it lacks 0.00.
                                        if (kv.Value.ToString().Contains("#,##0") && kv.Value.ToString().Contains("0.00") && !kv.Value.ToString().Contains("0.000"))
                                        {
                                            // Only passing cells get a key, so a cell with the
                                            // wrong format is missing from values rather than set
                                            // to false.
                                            values.Add(kv.Key, true);
                                        }
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            scrolePoint_5_4C4ThroughC10.setDescription(@"“透视分析”工作表中，应参考样例调整工资总额的数字格式");
                            scrolePoint_5_4C4ThroughC10.setSolution(@"同上。");
                            scrolePoint_5_4C4ThroughC10.setTotalScore(0.6);
                            scrolePoint_5_4C4ThroughC10.setWrongInfoTemplet(@"当前“透视分析”表“工资总额（元）”列的单元格格式未设置为数值、保留两位小数、“使用千位分隔符”");
                            scrolePoint_5_4C4ThroughC10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_5_4C4ThroughC10.getResult());
                            this.totalScore += scrolePoint_5_4C4ThroughC10.getUserScore();
                            foreach (string info in scrolePoint_5_4C4ThroughC10.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.4异常!({0})", ex.Message));
                        }
                        #endregion
                        #region 评分点5.3.1
                        //评分点5.3.1
                        try
                        {
                            // Point 5.3.1 rewards any pivot style other than the default, rather
                            // than a particular one.
                            ScorePoint scrolePoint_5_3PivotTableStyle = new ScorePoint(
                                "5.3.1",
                                CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                               {
                                   // Reads the style of the first pivot table on 透视分析 through
                                   // GetPrs with the flag arguments as shown; the result is read
                                   // only through its styleName property.
                                   JObject data = GetPrs.GetPivotTableStyle(ref doc, "透视分析", 1, true, false, false);
                                   // PivotStyleLight16 is the style Excel gives a new pivot table,
                                   // so any other name counts as a change. A missing styleName is
                                   // checked first so that ToString is never called on null, and
                                   // in that case no key is added.
                                   if (data["styleName"] != null && !data["styleName"].ToString().Equals(@"PivotStyleLight16"))
                                   {
                                       // One boolean key is enough; the point passes or fails as a
                                       // whole.
                                       values.Add("ChangeStyle", true);
                                   }
                               }, CheckPrs.CheckMode.Equal));
                            scrolePoint_5_3PivotTableStyle.setDescription(@"“透视分析”工作表中，应当改变数据透视表样式");
                            scrolePoint_5_3PivotTableStyle.setSolution(@"同上。");
                            scrolePoint_5_3PivotTableStyle.setTotalScore(0.6);
                            scrolePoint_5_3PivotTableStyle.setWrongInfoTemplet(@"当前未对“透视分析”表中的数据透视表设置一种样式");
                            scrolePoint_5_3PivotTableStyle.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            this.result.Add(scrolePoint_5_3PivotTableStyle.getResult());
                            this.totalScore += scrolePoint_5_3PivotTableStyle.getUserScore();
                            foreach (string info in scrolePoint_5_3PivotTableStyle.getWrongInfo())
                                this.wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add(String.Format(@"评分点5.6异常!({0})", ex.Message));
                        }
                        #endregion
                        //评分点结束
                        this.answer_doc.Close();
                        // Clearing the field drops the reference to the closed package so no later
                        // code on this instance can use it.
                        this.answer_doc = null;
                    }
                // Reached whether or not the answer workbook opened, so the user workbook is
                // always closed once it was opened.
                this.user_doc.Close();
                this.user_doc = null;
            }

            // HasValues is false for an empty array, so data is omitted entirely when no point
            // completed.
            if (this.result.HasValues)
                this.results.Add(@"data", this.result);
            // Open errors are reported even when scoring went ahead, because both files' errors
            // share this array.
            if (this.openDocErrors.Any())
                this.results.Add(@"OpenDocErrors", this.openDocErrors);
            // Holds both template messages from failing points and exception lines, in the order
            // the points ran.
            if (this.wrongInfo.Any())
                this.results.Add(@"WrongInfo", this.wrongInfo);
            // Count equals the number of completed points, at most 35, and is left out rather than
            // written as 0.
            if (this.result.Count() > 0)
                this.results.Add("Count", this.result.Count());
            // Score is always written, as 0 when nothing was scored; together with Style it is the
            // part of the result every call contains.
            this.results.Add(@"Score", this.totalScore);
            // Constant display hint added on every run, independent of what was graded.
            this.results.Add("Style", "Table");

            // Returns the field itself, so the caller receives the same object this instance
            // holds.
            return this.results;
        }
    }
}
