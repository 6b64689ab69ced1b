/*
 * Grades a submitted workbook against an answer workbook for one spreadsheet exercise. The
 * exercise covers splitting and checking 18-digit ID numbers, completing an employee record sheet,
 * a social-insurance sheet and a pivot table. Check opens the user file and then the answer file,
 * and runs 49 scoring points one after another. Each point asks a CheckPrs helper to compare a
 * range, defined name, formula, table or pivot setting, then wraps the outcome in a ScorePoint
 * that carries its weight and messages. Every point writes into the same instance fields, and both
 * workbooks are closed before those fields are assembled into the returned JSON object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Vml.Office;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using System.Web;

namespace Excel.Questions
{
    /// <summary>
    /// The class holds the grading state in instance fields, not in locals of Check. Each call
    /// therefore adds to whatever an earlier call on the same instance left behind. Since
    /// JObject.Add rejects a property name that is already present, create a fresh instance for
    /// each grading run.
    /// </summary>
    class question_139740
    {
        /// <summary>
        /// Top-level object that Check returns. It gets "data", "OpenDocErrors" and "WrongInfo"
        /// only when these have content, and "Score" in every case.
        /// </summary>
        Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Per-point results keyed by the scoring point's number as a string. Check nests this
        /// object under "data" in results, but only when at least one point has added an entry.
        /// </summary>
        Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Collects whatever Common.OpenDoc yields for the user and answer files. An entry here
        /// usually goes with a null document, so no points are run for that file.
        /// </summary>
        Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Messages shown to the candidate. Each ScorePoint's wrong-info strings go here in point
        /// order, and so does one "评分点N异常!(…)" line for each point whose block threw.
        /// </summary>
        Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Running sum of the user score of each point that finished without throwing. If every
        /// point awards its full weight the sum is 30: eighteen digit columns at 0.1 give 1.8, and
        /// the remaining weights (2, 0.5, 2, 2, 2, 0.5, 0.5, 1.5, 0.5, 0.5, 0.9, 0.5, 0.5, ten at
        /// 0.5, 6, 0.3, six at 0.5) add the other 28.2.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// These names are passed to Common.OpenDoc as the second argument, next to the caller's
        /// path. The user file and the answer file use the same name.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Workbook handles that Common.OpenDoc fills through its ref parameter. The scoring
        /// helpers also take them by ref. Check closes them and sets them back to null, so no
        /// handle stays open on this instance after a call.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc, source_doc, answer_doc;
        /// <summary>
        /// Constant status string. A caller can use it to probe whether this grader is available
        /// without opening any files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass and returns the results object. The user path is opened
        /// first, and the answer path is opened only if the user workbook opened. Scoring runs only
        /// when both opened. If the user file cannot be opened, the result holds just the open
        /// errors and "Score": 0. source_file_path is accepted but not opened in this method.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings shared_strings = new SharedStrings();
            // OpenDoc returns its errors as a sequence and hands back the document through ref. A
            // null document means it could not be opened.
            foreach (var e in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(e);
            // Everything below depends on the user workbook. If it failed to open, control skips
            // straight to building the result, and the answer file is never touched.
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook succeeded. Its open
                // errors go into the same openDocErrors array, so the caller cannot tell from the
                // array alone which file failed.
                foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(e);
                // All 49 points compare the user workbook with the answer workbook, except point
                // 31, which matches formulas. None of them can run without the answer workbook, so
                // the whole block is skipped when it is null.
                if (answer_doc != null)
                {
                    // Every scoring point follows this same shape inside its own try. If the check
                    // throws, say because a named sheet is missing, only that point is lost. It
                    // adds nothing to result or totalScore, one exception line goes to wrongInfo,
                    // and the next point still runs.
                    try
                    {
                        // Points 1 to 18 each compare one column of the 身份证校对 sheet, D through U,
                        // over rows 3 to 12 only, in Equal mode against the answer workbook.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "D3:D12", CheckPrs.CheckMode.Equal, true));
                        // Only point 1 carries the full task text for the digit-splitting part.
                        // Points 2 to 19 reuse "同上。", so when this text changes, the later points
                        // still point back to it.
                        p.setDescription("1.将考生文件夹下的工作簿文档“Excel素材.xlsx”另存为“Excel.xlsx”（“.xlsx”为文件扩展名），之后所有的操作均基于此文件，否则不得分。操作过程中，不可以随意改变原工作表素材数据的顺序。2.在工作表“身份证校对”中按照下列规则及要求对员工的身份证号进行正误校对：①中国公民的身份证号由18位组成，最后一位即第18位为校验码，通过前17位计算得出。第18位校验码的计算方法是：将身份证的前17位数分别与对应系数相乘，将乘积之和除以11，所得余数与最后一位校验码一一对应。从第1位到第17位的对应系数以及余数与校验码对应关系参见工作表“校对参数”中所列。②首先在工作表“身份证校对”中将身份证号的18位数字自左向右分拆到对应列。③通过前17位数字以及工作表“校对参数”中的校对系数计算出校验码，填入V列中。");
                        // The expected formula takes one character per column. In D3, COLUMN(D2)
                        // is 4, so MID($C3,4-3,1) returns character 1 of the ID in C3. Filled
                        // right to U, COLUMN gives 21, so 21-3=18 returns the eighteenth
                        // character. The V formula multiplies D3:T3 by the weights on 校对参数, takes
                        // the sum mod 11 and looks the remainder up.
                        p.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤3：在“身份证校对”工作表中，选中D3单元格，在编辑栏中输入公式“=MID($C3,COLUMN(D2)-3,1)”，然后按回车键结束输入。选中D3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤4：用相同的方法，修改公式中的相应列，分别取出身份证中的其他位数。步骤5：在“身份证校对”工作表中，选中V3单元格，在编辑栏中输入公式“=TEXT(VLOOKUP(MOD(SUMPRODUCT(D3:T3*校对参数!$E$5:$U$5),11),校对参数!$B$5:$C$15,2,0),\"@\")”，然后按回车键结束输入。选中V3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        // Each of the eighteen digit columns is worth 0.1, so all of D to U
                        // together carry 1.8 points.
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，D列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The order inside each block matters. The result is stored before the
                        // score is added and the messages are copied. If getUserScore or
                        // getWrongInfo threw afterwards, the key would already be in result even
                        // though the catch also logs the point as failed.
                        result.Add("1", p.getResult());
                        // Uses the score the ScorePoint awarded for this point, not the weight
                        // given to setTotalScore, so a failed point adds whatever getUserScore
                        // returns for it.
                        totalScore += p.getUserScore();
                        // Wrong-info strings are appended in point order. The candidate-facing
                        // list therefore follows the same order as the keys in result.
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column E holds the second ID character. With the point 1 formula filled
                        // right, COLUMN(E2)=5 and 5-3=2.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "E3:E12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，E列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("2", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "F3:F12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，F列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("3", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "G3:G12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，G列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("4", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column H is the fifth character, because COLUMN(H2)=8 and 8-3=5. Each
                        // later block moves one column right, up to U.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "H3:H12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，H列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("5", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "I3:I12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，I列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("6", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "J3:J12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，J列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("7", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "K3:K12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，K列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("8", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "L3:L12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，L列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("9", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9异常!(" + e.Message + ")"); }
                    try
                    {
                        // Columns D to U map to result keys "1" to "18" in order, so column M is
                        // key "10" and column N is key "11".
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "M3:M12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，M列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("10", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "N3:N12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，N列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("11", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点11异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "O3:O12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，O列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("12", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点12异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "P3:P12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，P列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("13", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点13异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "Q3:Q12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，Q列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("14", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点14异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "R3:R12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，R列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("15", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点15异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "S3:S12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，S列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("16", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点16异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "T3:T12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，T列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("17", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点17异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column U is the eighteenth character, the check character as typed in
                        // the source data. Point 20's expected formula compares it with column V.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "U3:U12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.1);
                        p.setWrongInfoTemplet("“身份证校对”工作表，U列填入的内容错误");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("18", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点18异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column V holds the computed check character and is compared in the same
                        // Equal text mode as the digit columns. It is worth 2, which is more than
                        // all eighteen digit columns together.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "V3:V12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("同上。");
                        p.setSolution("同上。");
                        // The expected V formula wraps the lookup in TEXT(…,"@"), so the result is
                        // text. That lets U and V compare equal when the check character is a
                        // digit.
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("“身份证校对”工作表，V列的计算校验码计算错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("19", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点19异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column W holds the per-row comparison result text. It is compared as
                        // text over the same ten rows, 3 to 12.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "W3:W12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("……④将原证号的第18位与计算出的校验码进行对比，比对结果填入W列，要求比对相符时输入文本“正确”，不符时输入“错误”。");
                        // With the expected formula IF(U3=V3,"正确","错误"), a row whose typed
                        // eighteenth character differs from the computed one shows "错误". That
                        // value then drives the conditional format in point 21 and the corrected
                        // ID in point 22.
                        p.setSolution("步骤1：在“身份证校对”工作表中，选中W3单元格，在编辑栏中输入公式“=IF(U3=V3,\"正确\",\"错误\")”，然后按回车键结束输入。选中W3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“身份证校对”工作表，W列填入的内容不正确。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("20", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点20异常!(" + e.Message + ")"); }
                    try
                    {
                        // Four accepted spellings of the same rule: the comparison with its two
                        // operands in either order, bare or wrapped in IF(…,TRUE,FALSE). Each
                        // spelling starts with the column-absolute $W3 reference, so a formatted
                        // row in B3:W122 is tested against its own W cell.
                        List<string> rule = new List<string> { "$W3=\"错误\"", "\"错误\"=$W3", "IF($W3=\"错误\",TRUE,FALSE)", "IF(\"错误\"=$W3,TRUE,FALSE)" };
                        // Unlike the column checks, this one covers the full data block B3:W122
                        // and uses Has mode with the list of rule texts. It goes through the
                        // conditional-formatting helper, not a cell-value comparison.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "身份证校对", "B3:W122", CheckPrs.CheckMode.Has, rule));
                        p.setDescription("……⑤如果校对结果错误，则通过设置条件格式将错误证号所在的数据行以“红色”文字、浅绿类型的颜色填充。");
                        p.setSolution("步骤1：在“身份证校对”工作表中，选中W3单元格，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“新建规则”选项。弹出“新建格式规则”对话框，选择规则类型为“使用公式确定要设置格式的单元格”，在下面的文本框中输入“=IF($W3=\"错误\",TRUE,FALSE)”。点击“格式”按钮，弹出“设置单元格格式”对话框，字体颜色为“红色”，填充色为“浅绿”，点击“确定”。步骤2：切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“管理规则”选项。弹出“条件格式规则管理”对话框，在“应用于”文本框中输入“=$B$3:$W$122”，点击“确定”。");
                        // The conditional format carries 2 points, the same as the computed check
                        // column V.
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("“身份证校对”工作表，未对错误证件号设置条件格式，或者条件格式设置错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("21", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点21异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares the corrected ID numbers on 员工档案 rows 3 to 12 as text against
                        // the answer workbook, in the same Equal mode as the digit columns.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "C3:C12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：①输入每位员工的身份证号，员工编号与身份证号的对应关系见工作表“身份证校对”。如果已校对出错误，应将正确的身份证号填写入工作表“员工档案”中（假设所有错误号码都是由于最后一位校验码输错导致的）。");
                        // The expected formula uses column positions inside 身份证校对!B:W, where B is
                        // 1. Position 22 is W (the check result), 2 is C (the original ID) and 21
                        // is V (the computed check character). When W is not "正确", it joins the
                        // first 17 characters of the original ID with V.
                        p.setSolution("步骤1：在“员工档案”工作表中，选中C列，切换到“开始”选项卡，点击“数字”组中的“数字格式”下拉按钮，在下拉列表中选择“常规”。选中C3单元格，在编辑栏中输入公式“=IF(VLOOKUP(A3,身份证校对!$B$3:$W$122,22,0)=\"正确\",VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),MID(VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),1,17)&VLOOKUP(A3,身份证校对!B$3:W$122,21,0))”，然后按回车键结束输入。选中C3单元格，将光标移至单元格右下角，当光标变成&ldquo;+&rdquo;后，双击鼠标进行填充。");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("“员工档案”工作表，C列的身份证号填入错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("22", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点22异常!(" + e.Message + ")"); }
                    try
                    {
                        // Ages are compared as cell text, so the age must be shown as a whole
                        // number to match the answer workbook's text.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "F3:F12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……②计算每位员工截止2016年12月31日的年龄，每满一年才计算一岁，一年按365天计算。");
                        // The age counts only completed 365-day blocks. A gap of 10,000 days
                        // between E3 and the cutoff date gives INT(27.39…) = 27.
                        p.setSolution("步骤1：在“员工档案”工作表中，选中F3单元格，在编辑栏中输入公式“=INT((DATE(2016,12,31)-E3)/365)”，然后按回车键结束输入。选中F3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(2);
                        p.setWrongInfoTemplet("“员工档案”工作表，F列的员工年龄计算结果填入错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("23", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点23异常!(" + e.Message + ")"); }
                    try
                    {
                        // Only rows 10 to 12 of column L are checked. These are the cells the
                        // solution fills with "在职" after filtering for blanks, and the other
                        // status cells are left as they were.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "L10:L12", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……③在“工作状态”列的空白单元格中填入文本“在职”。");
                        p.setSolution("步骤1：点击“工作状态”单元格中的筛选按钮，在下拉列表中，只勾选“（空白）”，点击“确定”。在L10单元格输入“在职”，向下拖动填充柄填充到最后一个单元格。最后点击“工作状态”单元格筛选栏下的“从“工作状态”中清除筛选”选项。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“员工档案”工作表，L列的员工工作状态填入错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("24", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点24异常!(" + e.Message + ")"); }
                    try
                    {
                        // This call passes no CheckMode, unlike the other cell checks. It only
                        // compares how many decimal places M3:M12 display with the answer
                        // workbook, and point 26 checks the values.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellDecimalDigits(ref user_doc, ref answer_doc, "员工档案", "M3:M12"));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……④计算每位员工在本公司工作的工龄，要求不足半年按半年计、超过半年按一年计，一年按365天计算，保留一位小数。其中，“在职”员工的工龄计算截止于2016年12月31日，离职和退休人员计算截止于各自离职或退休的时间。");
                        p.setSolution("步骤1：选中M3单元格，在编辑栏中输入公式“=CEILING(IF(OR(L3=\"退休\",L3=\"离职\"),(K3-J3)/365,(DATE(2016,12,31)-J3)/365),0.5)”，然后按回车键结束输入。选中M3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中M列，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数位数为1，点击“确定”。");
                        // Points 25 and 26 share one task. The decimal-place format is worth 0.5
                        // and the calculated value 1.5.
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“员工档案”工作表，M列保留的小数位数不是一位小数。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("25", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点25异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compared by stored value, not displayed text, so point 25's one-decimal
                        // format does not affect this match.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "员工档案", "M3:M12", CheckPrs.CheckMode.Equal));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……④计算每位员工在本公司工作的工龄，要求不足半年按半年计、超过半年按一年计，一年按365天计算，保留一位小数。其中，“在职”员工的工龄计算截止于2016年12月31日，离职和退休人员计算截止于各自离职或退休的时间。");
                        // CEILING(…,0.5) rounds the service time up to the next half year. 900
                        // days gives 900/365 ≈ 2.47, which becomes 2.5, and 1,000 days gives about
                        // 2.74, which becomes 3.0. Rows with status 退休 or 离职 measure K minus J,
                        // and all others measure from J to the fixed cutoff date.
                        p.setSolution("步骤1：选中M3单元格，在编辑栏中输入公式“=CEILING(IF(OR(L3=\"退休\",L3=\"离职\"),(K3-J3)/365,(DATE(2016,12,31)-J3)/365),0.5)”，然后按回车键结束输入。选中M3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中M列，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数位数为1，点击“确定”。");
                        p.setTotalScore(1.5);
                        p.setWrongInfoTemplet("“员工档案”工作表，M列公式使用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("26", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点26异常!(" + e.Message + ")"); }
                    try
                    {
                        // Service pay depends on column M, so a wrong M value usually fails this
                        // point too, even when the O formula itself is right.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "员工档案", "O3:O12", CheckPrs.CheckMode.Equal));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……⑤计算每位员工的工龄工资，公式：工龄工资=本公司工龄*50。");
                        // With M3 = 2.5, the expected O3 is 2.5*50 = 125.
                        p.setSolution("步骤1：选中O3单元格，在编辑栏中输入公式“=M3*50”，然后按回车键结束输入。选中O3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“员工档案”工作表，O列公式使用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("27", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点27异常!(" + e.Message + ")"); }
                    try
                    {
                        // Total pay depends on O through N3+O3+P3, so errors in points 26 and 27
                        // can carry through to this comparison.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "员工档案", "Q3:Q12", CheckPrs.CheckMode.Equal));
                        p.setDescription("3.在工作表“员工档案”中，按照下列要求对员工档案数据表进行完善：……⑥计算员工的工资总额，公式：工资总额=工龄工资+签约工资+上年月均奖金。");
                        p.setSolution("步骤1：选中Q3单元格，在编辑栏中输入公式“=N3+O3+P3”，然后按回车键结束输入。选中Q3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“员工档案”工作表，Q列公式使用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("28", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点28异常!(" + e.Message + ")"); }
                    try
                    {
                        // Only column B of 社保计算 rows 4 to 10 is compared, as text against the
                        // answer workbook. The wrong-info template puts a mismatch down either to
                        // wrong IDs or to rows not sorted ascending, since both change which value
                        // sits in each row.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "社保计算", "B4:B10", CheckPrs.CheckMode.Equal, true));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：①依据工作表“员工档案”中的数据，筛选出所有“在职”员工的“员工编号”、“姓名”和“工资总额”三列数据，依次填入B、C、D中，并按员工编号由小到大排序。");
                        p.setSolution("步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。");
                        // Worth 0.9, the only point weighted this way. The copied C and D columns
                        // are not checked separately in this file.
                        p.setTotalScore(0.9);
                        p.setWrongInfoTemplet("“社保计算”工作表，B列“员工编号”填入错误，或者未按“升序”排序。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("29", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点29异常!(" + e.Message + ")"); }
                    try
                    {
                        // Checks the workbook-level defined name 人均月工资 against the answer
                        // workbook, with no sheet or range.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "人均月工资", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……②本市上年职工平均月工资为7086元，首先将其定义为常量“人均月工资”，然后依据下列规则计算出每位员工的“社保基数”填入相应E列中，计算时需要在公式中调用新定义的常量“人均月工资”：社保基数最低为人均月工资7086元的60%，最高为人均月工资7086元的3倍：具体表格请查看题目要求。");
                        p.setSolution("步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("未将人均月工资“7086”定义为名称“人均月工资”。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("30", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点30异常!(" + e.Message + ")"); }
                    try
                    {
                        // Two accepted texts of the same clamp, one testing the lower bound first
                        // and one the upper bound first. Each must use the defined name, not a
                        // literal, which is how the task's "use the new constant" requirement gets
                        // checked.
                        JArray formulaA1 = new JArray("IF(D4<人均月工资*0.6,人均月工资*0.6,IF(D4>人均月工资*3,人均月工资*3,D4))", "IF(D4>人均月工资*3,人均月工资*3,IF(D4<人均月工资*0.6,人均月工资*0.6,D4))");
                        // This is the only check here that reads just the user workbook. It
                        // matches the formulas in E4:E10 against the accepted list. The bounds
                        // come from the name: 7086*0.6 = 4251.6 and 7086*3 = 21258, so D4 = 3000
                        // clamps to 4251.6, 25000 to 21258, and 9000 stays 9000.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellFormula(ref user_doc, "社保计算", "E4:E10", formulaA1));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……②本市上年职工平均月工资为7086元，首先将其定义为常量“人均月工资”，然后依据下列规则计算出每位员工的“社保基数”填入相应E列中，计算时需要在公式中调用新定义的常量“人均月工资”：社保基数最低为人均月工资7086元的60%，最高为人均月工资7086元的3倍：具体表格请查看题目要求。");
                        p.setSolution("步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。步骤2：在“社保计算”工作表中，选中E4单元格，在编辑栏中输入公式“=IF(D4<人均月工资*0.6,人均月工资*0.6,IF(D4>人均月工资*3,人均月工资*3,D4))”，然后按回车键结束输入。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表E列“社保基数”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("31", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点31异常!(" + e.Message + ")"); }
                    try
                    {
                        // Columns F to O on 社保计算 are each compared by value over rows 4 to 10.
                        // Every value is the E column base times one rate from 社保费率, so a wrong E
                        // value fails all ten of these points together.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "F4:F10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        // The example references 社保费率!$B$4 absolutely, so filling down keeps the
                        // same rate while E4 moves with the row. Columns G to N follow the same
                        // pattern with other rate cells.
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表F列“养老公司负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("32", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点32异常!(" + e.Message + ")"); }
                    try
                    {
                        // Same value comparison as F. Columns G to O become result keys "33" to
                        // "41" in order.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "G4:G10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表G列“养老个人负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("33", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点33异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "H4:H10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表H列“失业公司负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("34", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点34异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "I4:I10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表I列“失业个人负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("35", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点35异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "J4:J10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表J列“工伤公司负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("36", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点36异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "K4:K10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表K列“工伤个人负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("37", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点37异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "L4:L10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表L列“生育公司负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("38", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点38异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "M4:M10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表M列“生育个人负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("39", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点39异常!(" + e.Message + ")"); }
                    try
                    {
                        // Worth 0.5 like the other rate columns. Column N is the last column
                        // covered by the shared E-times-rate solution text.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "N4:N10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        p.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表N列“医疗公司负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("40", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点40异常!(" + e.Message + ")"); }
                    try
                    {
                        // Column O differs from F to N because it adds a fixed per-person amount
                        // to the rate product, as its own solution text shows.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "O4:O10", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……③每个人每个险种的应缴社保费=个人的社保基数*相应的险种费率，按照工作表“社保费率”中所列险种费率分别计算每位在职员工应缴的各险种费用，包括公司负担和个人负担部分。其中：医疗个人负担=社保基数*医疗个人负担比例＋个人额外费用3元。");
                        // The expected formula is E4*社保费率!$C$8 plus 社保费率!$D$8. The task text
                        // describes this extra amount as 3 yuan, so with a base of 10,000 and a
                        // rate r the value is 10,000*r + 3.
                        p.setSolution("步骤1：选中O4单元格，在编辑栏中输入公式“=E4*社保费率!$C$8+社保费率!$D$8”，然后按回车键结束输入。选中O4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“社保计算”工作表O列“医疗个人负担”列公式运用错误。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("41", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点41异常!(" + e.Message + ")"); }
                    try
                    {
                        // Table style is checked in Has mode over B3:O103. That range reaches well
                        // past the seven data rows compared above, so it must match the extent of
                        // the table the solution creates.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "社保计算", "B3:O103", CheckPrs.CheckMode.Has));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……④为数据表设置恰当的数字格式，套用一个表格格式并取消自动筛选标记。");
                        p.setSolution("步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                        // Worth 6, the heaviest single point in the file. Most of the maximum of
                        // 30 for the social-insurance part rests on applying a table style.
                        p.setTotalScore(6);
                        p.setWrongInfoTemplet("“社保计算”表B3:O103区域未套用一个表格格式。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Result keys run from "41" straight to "54" here. Anything reading "data"
                        // should iterate the keys present, not assume they are consecutive.
                        result.Add("54", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点54异常!(" + e.Message + ")"); }
                    try
                    {
                        // Checks the AutoFilter state of the same table range in Equal mode
                        // against the answer workbook, where the filter buttons have been removed.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckTableAutoFilter(ref user_doc, ref answer_doc, "社保计算", "B3:O103", CheckPrs.CheckMode.Equal));
                        p.setDescription("4.在工作表“社保计算”中，按照下列要求计算每个员工本年度每月应缴社保金额：……④为数据表设置恰当的数字格式，套用一个表格格式并取消自动筛选标记。");
                        p.setSolution("步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                        p.setTotalScore(0.3);
                        p.setWrongInfoTemplet("“社保计算”表B3:O103区域未取消自动筛选标记。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("55", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点55异常!(" + e.Message + ")"); }
                    try
                    {
                        // Pivot checks address the table by sheet name and numeric arguments, not
                        // by cell range, so a pivot table placed anywhere on 透视分析 is still found.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        // The grouping in step 4 runs from 4200 to 22200 in steps of 3000, which
                        // gives (22200-4200)/3000 = 6 buckets. That matches the six percentage
                        // rows D4:D9 in step 5 and the seven-row data span C4:C10, which includes
                        // the grand total.
                        p.setSolution("步骤1：在“社保计算”工作表中，选中数据区域B3:O103，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。弹出“创建数据透视表”对话框，点击“确定”。步骤2：双击新建工作表的表标签，将表名称改成“透视分析”。步骤3：在“数据透视表字段列表”任务窗格中，将“社保基数”拖动到“行标签”，“员工编号”拖动到“数值”，拖动两次“工资总额”到“数值”。步骤4：选中“行标签”下的第一个单元格，点击鼠标右键，在下拉列表中，选择“创建组”。弹出“组合”对话框，在“起始于”文本框中输入4200，“终止于”文本框中输入22200，“步长”文本框中输入3000，点击“确定”。步骤5：选中“透视分析”工作表中的D4:D9区域，单击鼠标右键，在下拉列表中，选择“值显示方式”中的“总计的百分比”。步骤6：选中A3单元格，在编辑栏中，将“行标签”改成“社保基数”。用同样的方法，参照“图1 数据透视表样例”，分别修改列标题名称。步骤7：选中“工资总额（元）”列数据（C4:C10），单击鼠标右键，在下拉列表中，选择“设置单元格格式”。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数点位数为2，勾选“使用千位分隔符”，点击“确定”。步骤8：选中整个数据透视表数据区域（A3:D10），切换到“数据透视表工具|设计”选项卡，单击“数据透视表样式”组中的下拉按钮，在下拉列表中，为数据透视表选择一种样式。步骤9：完成所有设置后，将“Excel.xlsx”保存并关闭。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“透视分析”表的行标签不是“社保基数”。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("56", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点56异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares the custom names given to the pivot's data fields, the captions
                        // 人数, 工资总额（元） and 工资总额占比 listed in the wrong-info text.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“透视分析”表的数据标签字段未自定义为“人数”、“工资总额（元）”、“工资总额占比”。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("57", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点57异常!(" + e.Message + ")"); }
                    try
                    {
                        // Grouping is read from the pivot cache field named 社保基数, not from the
                        // pivot's layout, so the start, end and step set in the 组合 dialog are what
                        // this point compares.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckPivotTableFieldGroupInCacheField(ref user_doc, ref answer_doc, "透视分析", "社保基数", 1, CheckPrs.CheckMode.Equal));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“透视分析”表行标签“社保基数”的分组设置不正确。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("58", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点58异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares the number-format code of C4:C10 on 透视分析 with the answer
                        // workbook, which has two decimals and a thousands separator.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "透视分析", "C4:C10", CheckPrs.CheckMode.Equal));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“透视分析”表“工资总额（元）”列的单元格格式未设置为数值、保留两位小数、“使用千位分隔符”。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("59", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点59异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares the value-display setting of a data field with the answer
                        // workbook, the "总计的百分比" display required for the 工资总额占比 column.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckPivotTableDataFieldShowAs(ref user_doc, ref answer_doc, "透视分析", 1, 3, CheckPrs.CheckMode.Equal));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("“透视分析”表“工资总额占比”列的值显示方式未设置为“总计的百分比(G)”。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("60", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点60异常!(" + e.Message + ")"); }
                    try
                    {
                        // Uses Has mode, so the point checks that a pivot style is set rather than
                        // a specific one. The three trailing flags are passed through to
                        // CheckPivotTableStyle unchanged.
                        ScorePoint p = new ScorePoint(CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Has, true, false, false));
                        p.setDescription("5.以工作表“社保计算”的结果为数据源，参照下列图1所示样例，自新工作表“透视分析”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例图相同。②按图中所示调整工资总额的数字格式。③改变数据透视表样式。");
                        p.setSolution("同上。");
                        p.setTotalScore(0.5);
                        p.setWrongInfoTemplet("未对“透视分析”表中的数据透视表设置一种样式。");
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("61", p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string e in p.getWrongInfo()) wrongInfo.Add(e);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点61异常!(" + e.Message + ")"); }

                    // The answer workbook is closed and cleared before the user workbook. This
                    // runs after all 49 points, whether they passed, failed or threw.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user workbook is closed even when the answer workbook failed to open, so a
                // bad answer path does not leave the user file held open.
                user_doc.Close();
                user_doc = null;
            }
            // When no point added a result, because a file failed to open or every point threw,
            // the "data" key is left out rather than added empty.
            if (result.HasValues) results.Add("data", result);
            // Open errors are reported only when at least one came back from Common.OpenDoc for
            // either file.
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            // Includes both the ScorePoint wrong-info texts and the per-point exception lines, in
            // the order they were added.
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score is added unconditionally. A run where nothing could be graded therefore still
            // returns "Score": 0 rather than no score at all.
            results.Add("Score", totalScore);
            return results;
        }
    }
}
