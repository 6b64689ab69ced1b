/*
 * Grades one submitted workbook against a reference answer workbook by running 43 fixed scoring
 * points, numbered 2.1 to 8.2, and returns a JSON summary. Check opens the user document and then
 * the answer document through Common.OpenDoc, and the scoring points run only when both handles
 * are non-null. Each point feeds the outcome of one CheckPrs call into a new ScorePoint and sets
 * its texts and total. It then appends the point's result to result, its user score to totalScore
 * and its messages to wrongInfo. Afterwards the answer document and then the user document are
 * closed, and the accumulated arrays and score are copied into results.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office2013.Excel;
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using D = DocumentFormat.OpenXml.Drawing;

namespace Excel.Questions {
    internal class question_141398 {
        /// <summary>
        /// The returned object, filled only at the end of Check: data, OpenDocErrors, WrongInfo and
        /// Count are added when their sources are non-empty, and Score is always added. These keys
        /// are added with JObject.Add, so each key can be added once per instance, which ties one
        /// instance to one Check call.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry per scoring point that reached result.Add, in execution order. A point
        /// whose CheckPrs call or ScorePoint setup throws leaves no entry, so the length reported
        /// as Count can be below 43.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Holds the messages yielded by Common.OpenDoc for both documents, in the order produced;
        /// it is reported as OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Mixes two kinds of message: the strings each ScorePoint returns from getWrongInfo, and
        /// one "评分点&lt;id&gt;异常!(message)" entry for each point whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The totals set on the 43
        /// points add up to 30: 1 for section 2, 6.5 for section 3, 5.5 for section 4, 7 for
        /// section 5, 7 for section 6, 2 for section 7 and 1 for section 8. A point that throws
        /// before its score is added contributes 0.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Returns a constant string; it reads no fields and does not depend on Check having run.
        /// </summary>
        public string Availability() {
            return "available";
        }

        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Document handles filled through ref by Common.OpenDoc. Check tests user_doc and
        /// answer_doc for null to decide whether scoring runs, passes both by ref to every CheckPrs
        /// call that takes them, and closes and nulls each one when its branch ends.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Scores the submission at user_file_path against the workbook at answer_file_path and
        /// returns the summary built from the fields. Control is nested: the answer document is
        /// opened only when the user document opened, and the points run only when both did. If the
        /// user document does not open, the method goes straight to building results. In that case
        /// results holds Score 0, plus OpenDocErrors when OpenDoc yielded messages.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path) {
            SharedStrings shared_strings = new SharedStrings();
            // Every string OpenDoc yields is kept, whether or not user_doc ends up set. The null
            // test below, not the presence of messages, decides whether grading continues.
            foreach (String s in Common.OpenDoc(user_file_path, user_file, ref user_doc)) {
                openDocErrors.Add(s);
            }
            // Everything down to the user_doc.Close call sits inside this test. The brace after
            // user_doc = null ends it, so result building below runs in every case.
            if (user_doc != null) {

            // The answer document is opened only inside the user-document branch, so a failed user
            // open never touches the answer path. If answer_doc stays null, no point runs, but
            // user_doc is still closed further down.
            foreach (String s in Common.OpenDoc(answer_file_path, user_file, ref answer_doc)) {
                openDocErrors.Add(s);
            }
            // All 43 point blocks and the answer_doc.Close call sit inside this test.
            if (answer_doc != null) {

            //2. 根据被评分的文件，用对应题目的得分点逐步进行评分
            try {
                // Every point follows the same order. The CheckPrs call runs first as the
                // constructor argument, so an exception there skips the whole block: no result
                // entry, no score and a single exception message. The setters then supply the
                // description, solution, total, wrong-info template and marking mode before
                // getResult, getUserScore and getWrongInfo are read. Point 2.1 passes the name
                // 产品信息 to CheckDefinedName with CheckMode.Equal.
                ScorePoint score = new ScorePoint("2.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "产品信息", CheckPrs.CheckMode.Equal));
                score.setDescription("2.命名“产品信息”工作表的单元格区域A1:D78名称为“产品信息”；……");
                score.setSolution("选择“产品信息”工作表，选中A1:D78单元格区域并右击，选择“定义名称”菜单项，将名称修改为“产品信息”，单击“确定”按钮。");
                // Totals are either 0.5 or 1 across the points. The amount credited is whatever
                // getUserScore returns, read only after all setters have run.
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("未对“产品信息”工作表的A1:D78区域命名为“产品信息”，或者所命名的单元格区域不是“A1:D78”。");
                // All 43 points pass this same marking mode.
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // The result is appended before the score is added. If getUserScore or
                // getWrongInfo throws, the entry stays in result while totalScore gets nothing for
                // that point.
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                // The point id in this message is typed by hand in each catch and has to match the
                // id given to ScorePoint. The exception is swallowed, so the next point still runs
                // and both documents still reach their Close calls.
                wrongInfo.Add("评分点2.1异常!("+e.Message+")");
            }
            try {
                // Uses the same call as 2.1 with the name 客户信息, also worth 0.5. The two names are
                // separate points, so one of them can score without the other.
                ScorePoint score = new ScorePoint("2.2", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "客户信息", CheckPrs.CheckMode.Equal));
                score.setDescription("2.……命名“客户信息”工作表的单元格区域A1:G92名称为“客户信息”。");
                score.setSolution("步骤1:选择“客户信息”工作表，选中A1:G92单元格区域并右击，选择“定义名称”菜单项，将名称修改为“客户信息”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("未对“客户信息”工作表的A1:G92区域命名为“客户信息”，或者所命名的单元格区域不是“A1:G92”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
            }
            try {
                // Points 3.1 to 3.3 pass the same sheet, the same mode and the same final flag
                // true to CheckCellText, and differ only in the column: C2:C7, D2:D7 and E2:E7.
                // Only rows 2 to 7 are passed, while the task text fills the columns down to the
                // last row.
                ScorePoint score = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "C2:C7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("3.在“订单明细”工作表中，完成下列任务:①根据B列中的产品代码，在C列、D列和E列填入相应的产品名称、产品类别和产品单价(对应信息可在“产品信息”工作表中查找)。……");
                score.setSolution("步骤1:选择“订单明细”工作表，光标放在C2单元格，输入公式“=VLOOKUP(B2,产品信息,2,0)”并回车，然后将该公式粘贴至D2单元格，将公式中的第3个参数由“2”改为“3”并回车，再将该公式粘贴至E2单元格，将公式中的第3个参数由“2”改为“4”并回车。步骤2:选中C2:E2单元格区域，鼠标光标指向E2单元格右下角，使用填充柄向下拖动至第最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单明细”表C列中填入的内容存在错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "D2:D7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("3.在“订单明细”工作表中，完成下列任务:①根据B列中的产品代码，在C列、D列和E列填入相应的产品名称、产品类别和产品单价(对应信息可在“产品信息”工作表中查找)。……");
                // The solution text 同上 refers back to the solution of the point just before, so
                // these texts read correctly only while the points stay in this order.
                score.setSolution("同上");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单明细”表D列中填入的内容存在错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "E2:E7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("3.在“订单明细”工作表中，完成下列任务:①根据B列中的产品代码，在C列、D列和E列填入相应的产品名称、产品类别和产品单价(对应信息可在“产品信息”工作表中查找)。……");
                score.setSolution("同上");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单明细”表E列中填入的内容存在错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
            }
            try {
                // Point 3.4 reads conditional formatting on column G over G2:G7, and point 3.5
                // reads the number format over G2:G8. The CheckMode is the same for both. The
                // checks differ as well as the range.
                ScorePoint score = new ScorePoint("3.4", CheckPrs.CheckCellConditionalFormattingRule(ref user_doc, ref answer_doc, "订单明细", "G2:G7", true, CheckPrs.CheckMode.Equal, null));
                score.setDescription("3.在“订单明细”工作表中，完成下列任务:……②设置G列单元格格式，折扣为0的单元格显示“-”，折扣大于0的单元格显示为百分比格式，并保留0位小数(如15 %)。……");
                score.setSolution("步骤1:选中G2:G907单元格区域，执行“开始”->“样式”->“条件格式”->“突出显示单元格规则”->“等于”命令，左侧文本框中输入“0”，右侧选择“自定义格式”，在打开的对话框中，选择“数字”选项卡，左侧选择“自定义”，右侧选择“0”，将类型处的“0”改为“-”，两次单击“确定”按钮。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("订单明细表G列G2:G907区域的条件格式设置不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }
            try {
                // A number-format check on column G, run over one more row than 3.4, is worth 0.5
                // points here rather than 1.
                ScorePoint score = new ScorePoint("3.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "订单明细", "G2:G8", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("3.在“订单明细”工作表中，完成下列任务:……②设置G列单元格格式，折扣为0的单元格显示“-”，折扣大于0的单元格显示为百分比格式，并保留0位小数(如15 %)。……");
                score.setSolution("步骤1:选中G2:G907单元格区域，执行“开始”->“样式”->“条件格式”->“突出显示单元格规则”->“等于”命令，左侧文本框中输入“0”，右侧选择“自定义格式”，在打开的对话框中，选择“数字”选项卡，左侧选择“自定义”，右侧选择“0”，将类型处的“0”改为“-”，两次单击“确定”按钮。步骤2:选中G列的全部内容并右击，选择“设置单元格格式”菜单项，在“数字”选项卡中，左侧选择“百分比”，小数位数为“0”。单击“确定”按钮。光标定位在H2单元格，输入公式“=E2*F2*(1-G2)”并按回车。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("订单明细表G列G2:G907区域的单元格格式不是百分比或者小数位数不为“0”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
            }
            try {
                // Point 3.6 passes H2:H7 to CheckCellFormula together with the answer document and
                // a null last argument. This differs from 4.4 and 5.1, which use the overload that
                // takes a list of accepted formulas and no answer document.
                ScorePoint score = new ScorePoint("3.6", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "订单明细", "H2:H7", CheckPrs.CheckMode.Equal, null));
                score.setDescription("3.……③在H列中计算每订单的销售金额，公式为“金额=单价x数量x(1-折扣)”，设置E列和H列单元格为货币格式，保留2位小数。");
                score.setSolution("步骤1:选中G列的全部内容并右击，选择“设置单元格格式”菜单项，在“数字”选项卡中，左侧选择“百分比”，小数位数为“0”。单击“确定”按钮。光标定位在H2单元格，输入公式“=E2*F2*(1-G2)”并按回车。步骤2:选中H2单元格，鼠标光标指向H2单元格右下角，使用填充柄向下拖动至第最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单明细”表的H2:H907区域公式运用错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
            }
            try {
                // Points 3.7 and 3.8 pass the number-format check to columns E and H over rows 2
                // to 7, at 0.5 each, so the format of each column is scored on its own. The two
                // trailing nulls are passed as in 3.5, 4.5, 5.2 and 6.7.
                ScorePoint score = new ScorePoint("3.7", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "订单明细", "E2:E7", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("3.……③在H列中计算每订单的销售金额，公式为“金额=单价x数量x(1-折扣)”，设置E列和H列单元格为货币格式，保留2位小数。");
                score.setSolution("步骤1:选中E列，按住Ctrl键的同时再选择中H列，在选中区域右击，选择“设置单元格格式”菜单项，在“数字”选项卡左列选择“货币”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“订单明细”表的E列单元格格式未设置为“货币”，或者保留小数位数未设置为2。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("3.8", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "订单明细", "H2:H7", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("3.……③在H列中计算每订单的销售金额，公式为“金额=单价x数量x(1-折扣)”，设置E列和H列单元格为货币格式，保留2位小数。");
                score.setSolution("步骤1:选中E列，按住Ctrl键的同时再选择中H列，在选中区域右击，选择“设置单元格格式”菜单项，在“数字”选项卡左列选择“货币”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“订单明细”表的H列单元格格式未设置为“货币”或者保留小数位数未设置为2。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
            }
            try {
                // Point 4.1 passes B2:B7 of 订单信息 to CheckCellText, so it looks at the values left
                // in column B and not at the helper column H that the solution uses to produce
                // them.
                ScorePoint score = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "B2:B7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:①根据B列中的客户代码，在E和F列填入相应的发货地区和发货城市(提示: 需首先清除B列中的空格和不可见字符)，对应信息可在“客户信息”工作表中查找。");
                score.setSolution("步骤1:选中“订单信息”工作表，选中H2单元格，输入公式“=TRIM(CLEAN(B2))”并回车，再次选中H2单元格，鼠标光标指向H2单元格右下角，使用填充柄将单元格中的序列内容向下填充。步骤2:选中H2:H342单元格区域并右击，选择“复制”菜单项，再选中B2单元格并右击，选择“粘贴选项”->“123值”命令，删除H列内容。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单信息”表的B列单元格未去除空格及换行符");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
            }
            try {
                // Points 4.2 and 4.3 pass columns E and F of the same rows. Each lookup column is
                // its own 1-point item, so one correct column still counts.
                ScorePoint score = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "E2:E7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:①根据B列中的客户代码，在E和F列填入相应的发货地区和发货城市(提示: 需首先清除B列中的空格和不可见字符)，对应信息可在“客户信息”工作表中查找。");
                score.setSolution("步骤1:选中“订单信息”工作表，选中H2单元格，输入公式“=TRIM(CLEAN(B2))”并回车，再次选中H2单元格，鼠标光标指向H2单元格右下角，使用填充柄将单元格中的序列内容向下填充。步骤2:选中H2:H342单元格区域并右击，选择“复制”菜单项，再选中B2单元格并右击，选择“粘贴选项”->“123值”命令，删除H列内容。步骤3:选中E2单元格，输入公式“=VLOOKUP(B2,客户信息,6,0)”并按回车，然后将该公式粘贴至D2单元格，将公式中的第3个参数由“6”改为“5”并回车。步骤4:选中E2:F2单元格区域，鼠标光标指向F2单元格右下角，使用填充柄向下拖动至最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单信息”表的E列单元格填入的内容不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "F2:F7", CheckPrs.CheckMode.Equal, true));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:①根据B列中的客户代码，在E和F列填入相应的发货地区和发货城币(提示: 需首先清除B列中的空格和不可见字符)，对应信息可在“客户信息”工作表中查找。②在G列计算每订单的订单金额，该信息可在“订单明细”工作表中查找(注意: 一个订单可能包含多个产品)，计算结果设置为货币格式，保留2位小数。③使用条件格式，将每订单订货日期与发货日期间隔大于10天的记录所在单元格填充颜色设置为“红色”，字体颜色设置为“白色，背景1”。");
                score.setSolution("步骤1:选中“订单信息”工作表，选中H2单元格，输入公式“=TRIM(CLEAN(B2))”并回车，再次选中H2单元格，鼠标光标指向H2单元格右下角，使用填充柄将单元格中的序列内容向下填充。步骤2:选中H2:H342单元格区域并右击，选择“复制”菜单项，再选中B2单元格并右击，选择“粘贴选项”->“123值”命令，删除H列内容。步骤3:选中E2单元格，输入公式“=VLOOKUP(B2,客户信息,6,0)”并按回车，然后将该公式粘贴至D2单元格，将公式中的第3个参数由“6”改为“5”并回车。步骤4:选中E2:F2单元格区域，鼠标光标指向F2单元格右下角，使用填充柄向下拖动至最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单信息”表的F列单元格填入的内容不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
            }
            try {
                // Holds the formula texts accepted for 4.4, written without a leading equals sign.
                // The two entries differ only in the first row of their ranges, $H$2/$A$2 against
                // $H$1/$A$1, so ranges starting at row 1 or at row 2 are both listed.
                JArray possible_formulas = new JArray("SUMIFS(订单明细!$H$2:$H$907,订单明细!$A$2:$A$907,A2)", "SUMIFS(订单明细!$H$1:$H$907,订单明细!$A$1:$A$907,A2)");
                // Only user_doc and the list are passed here, so the answer workbook takes no part
                // in this point.
                ScorePoint score = new ScorePoint("4.4", CheckPrs.CheckCellFormula(ref user_doc, "订单信息", "G2:G7", possible_formulas));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:……②在G列计算每订单的订单金额，该信息可在“订单明细”工作表中查找(注意: 一个订单可能包含多个产品)，计算结果设置为货币格式，保留2位小数。");
                score.setSolution("步骤1:选中G2单元格，输入公式“=SUMIFS(订单明细!$H$2:$H$907,订单明细!$A$2:$A$907,A2)”。步骤2:选中G2单元格，鼠标光标指向G2单元格右下角，使用填充柄向下拖动至最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单信息”表G列公式使用错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
            }
            try {
                // Point 4.5 passes the number-format check to G2:G7 of 订单信息, the same cells whose
                // formulas 4.4 reads.
                ScorePoint score = new ScorePoint("4.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "订单信息", "G2:G7", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:……②在G列计算每订单的订单金额，该信息可在“订单明细”工作表中查找(注意: 一个订单可能包含多个产品)，计算结果设置为货币格式，保留2位小数。");
                score.setSolution("步骤1:选中G列并右击，选择“设置单元格格式”菜单项，在“数字”选项卡的左列选中“货币”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“订单信息”表的G列单元格格式未设置为“货币”，或者保留两位小数。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
            }
            try {
                // Point 4.6 passes A2:A7 and the flag true, the same flag that 3.4 passes, while
                // 7.2 passes false for its range. The last argument is null in all three.
                ScorePoint score = new ScorePoint("4.6", CheckPrs.CheckCellConditionalFormattingRule(ref user_doc, ref answer_doc, "订单信息", "A2:A7", true, CheckPrs.CheckMode.Equal, null));
                score.setDescription("4.在“订单信息”工作表中，完成下列任务:……③使用条件格式，将每订单订货日期与发货日期间隔大于10天的记录所在单元格填充颜色设置为“红色”，字体颜色设置为“白色，背景1”。");
                score.setSolution("步骤1:选中A2 :G342单元格区域，执行“开始”->“样式”->“条件格式”->“新建规则”命令，上方列表框中选择“使用公式确定...”项，下方文本框中输入“=$D2-$C2>10”，单击右下角的“格式”按钮，在字体选项卡中设置颜色为“白色，背景1”，在填充选项卡中设置颜色为“标准色红色”，两次单击“确定”按钮。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“订单信息”表未设置条件格式，或者条件格式设置有误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
            }
            try {
                // Point 5.1 uses the same accepted-formula overload as 4.4, applied to B2:B9 of
                // 产品类别分析, with no answer document involved.
                JArray possible_formulas = new JArray("SUMIFS(订单明细!$H$2:$H$907,订单明细!$D$2:$D$907,A2)", "SUMIFS(订单明细!$H$2:$H$907,订单明细!$D$2:$D$907,A2)");
                ScorePoint score = new ScorePoint("5.1", CheckPrs.CheckCellFormula(ref user_doc, "产品类别分析", "B2:B9", possible_formulas));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:①在B2:B9单元格区域计算每类产品的销售总额，设置单元格格式为货币格式，保留2位小数; 并按照销售额对表格数据降序排序。②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("步骤1:选中“产品类别分析”工作表标签，选中B2单元格，输入公式“=SUMIFS(订单明细!$H$2:$H$907,订单明细!$D$2:$D$907,A2)”，并回车。步骤2:选中B2单元格，鼠标光标指向B2单元格右下角，使用填充柄向下拖动至最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“产品类别分析”表B2:B9单元格区域公式运用错误");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }
            try {
                // Points 5.2 and 5.3 pass the same range, B2:B9, to two checks: the number format
                // here and the cell text in 5.3.
                ScorePoint score = new ScorePoint("5.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "产品类别分析", "B2:B9", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:①在B2:B9单元格区域计算每类产品的销售总额，设置单元格格式为货币格式，保留2位小数; 并按照销售额对表格数据降序排序。……");
                score.setSolution("步骤1:选中B列并右击，选择“设置单元格格式”菜单项，在数字选项卡左侧选择“货币”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类型分析”表B2:B9单元格格式不是“货币”，或者未保留两位小数。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }
            try {
                // Sorting is scored only through this text check over B2:B9 against the answer
                // document. That is why its wrong-info template names both an unsorted table and
                // wrong totals.
                ScorePoint score = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品类别分析", "B2:B9", CheckPrs.CheckMode.Equal, true));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:①在B2:B9单元格区域计算每类产品的销售总额，设置单元格格式为货币格式，保留2位小数; 并按照销售额对表格数据降序排序。……");
                score.setSolution("步骤1:光标定位在B列任意数据单元格中，执行“开始”->“编辑”->“降序”命令。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表数据区域未按照销售额降序排序，或者B2:B9单元格结果计算错误。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
            }
            try {
                // Points 5.4 to 5.12 all pass chart number 1 of 产品类别分析, so they read the same
                // chart. Each feature is a separate point, and together they carry 5 of the 7
                // points of section 5.
                ScorePoint score = new ScorePoint("5.4", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("步骤1:选中A1:B9单元格序列，执行“插入”->“图表”->“饼图”->“二维饼图”->“复合饼图”命令。步骤2:双击后面的饼图，在打开的对话框左侧选择“系列选项”，右侧“第二个绘图区包含最后一个”设置为“4”，单击“关闭”按钮。步骤3:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤4:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表插入的图表类型不是“复合饼图”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
            }
            try {
                // Point 5.5 passes the same sheet, chart number and mode to
                // CheckChartSplitPosition. Its template ties it to the second plot holding the
                // last 4 values.
                ScorePoint score = new ScorePoint("5.5", CheckPrs.CheckChartSplitPosition(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("步骤1:选中A1:B9单元格序列，执行“插入”->“图表”->“饼图”->“二维饼图”->“复合饼图”命令。步骤2:双击后面的饼图，在打开的对话框左侧选择“系列选项”，右侧“第二个绘图区包含最后一个”设置为“4”，单击“关闭”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的第二个绘图区包含最后一个的值不是4。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }
            try {
                // Points 5.6 to 5.9 call CheckChartDataLabels with ten booleans, exactly one of
                // which is true: the 1st here, the 3rd in 5.7, the 6th in 5.8 and the 4th in 5.9.
                // Each call therefore isolates one label setting, worth 0.5.
                ScorePoint score = new ScorePoint("5.6", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, true, false, false, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的标签位置未设置为“数据标签内”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("5.7", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, true, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的“标签包括”未取消“值”的勾选。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("5.8", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, false, false, false, true, false, false, false, false, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的“标签包括”未勾选“百分比”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
            }
            try {
                ScorePoint score = new ScorePoint("5.9", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, false, true, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的“标签包括”未勾选“类别名称”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
            }
            try {
                // Point 5.10 is the only chart point worth 1; it passes chart 1 and
                // CheckMode.Equal like the others.
                ScorePoint score = new ScorePoint("5.10", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的“图例”未设置为“无”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.10异常!(" + e.Message + ")");
            }
            try {
                // Point 5.11 passes a trailing false to CheckChartTitle. Its template covers both
                // a missing title and unchanged title text.
                ScorePoint score = new ScorePoint("5.11", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal, false));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的“标题”不存在，或者标题内容未修改。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.11异常!(" + e.Message + ")");
            }
            try {
                // The four integers 0, 99, 0 and 99 are passed unchanged to CheckChartPosition.
                // The template states that the chart should cover D1:L17.
                ScorePoint score = new ScorePoint("5.12", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                score.setDescription("5.在“产品类别分析”工作表中，完成下列任务:……②在单元格区域D1:L17中创建复合饼图，并根据样例文件“图表参考效果.png”设置图表标题、绘图区、数据标签的内容及格式。");
                score.setSolution("……步骤1:执行“布局”->“标签”->“数据标签”->“其他数据标签选项”命令，在打开的对话框左侧选择“标签选项”，在“标签包括”中，将“值”前的对勾取消，选中“百分比”、“类别名称”前的复选框，标签位置中选择“数据标签内”，单击“关闭”按钮。步骤2:执行“图表工具”->“标签”->“图例”->“无”命令，选中图表中的“销售额”，将文字修改为“各类产品所占比例”，移动图表的位置及大小使其在D1:L17单元格区域(不能超出这个区域)。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“产品类别分析”表中，复合饼图的位置及大小未覆盖D1:L17单元格区域。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点5.12异常!("+e.Message+")");
            }
            try {
                // Point 6.1 passes the sheet name 地区和城市分析. Points 6.2 to 6.11 and 8.2 also read
                // that sheet, but each sits in its own try block, so a failure in one does not
                // stop the others.
                ScorePoint score = new ScorePoint("6.1", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, "地区和城市分析", CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("步骤1:单击“产品类别分析”工作表右侧的“插入工作表”按钮，插入一个新的工作表，在新插入的工作表标签处右击选择“重命名”菜单项，输入“地区和城市分析”并按回车键。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("未找到“地区和城市分析”工作表。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.1异常!("+e.Message+")");
            }
            try {
                // Point 6.2 passes the anchor cell A1 and two false flags to
                // CheckPivotTableLocation. Point 8.2 calls the same method with an empty cell
                // string and the first flag true.
                ScorePoint score = new ScorePoint("6.2", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "地区和城市分析", "A1", false, false, CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("步骤1:选中“订单信息”工作表并将光标定位到任意一个有数据的单元格里，执行“插入”->“表格”->“数据透视表”->“数据透视表”命令，在打开的对话框中选中“现有工作表”单选按钮，光标定位在“位置”后面的文本框中，选择“地区和城市分析”工作表，再选择A1单元格，单击“确定”按钮。步骤2:点击右侧打开的导航窗格右上角的下拉菜单，选择“字段节和区域节层叠”菜单项。步骤3:选中表格左侧的数据透视表任意位置并右击，选择“数据透视表选项”命令，在“显示”选项卡中，选中“经典数据透视表……”前面的复选框，并单击“确定”按钮。步骤4:参考样式，在右侧的导航窗格中，将“发货地区”、“发货城市”、“订单金额”拖拽至左侧数据透视表的对应位置。步骤5:选中表格左侧数据透视表中的任意位置并右击，选择“数据透视表选项”菜单项，在“显示”选项卡中，去掉“经典数据透视表……”前面的对勾，并单击“确定”按钮。步骤6:选中A3单元格并右击，右击选择“分类汇总”、“发货地区”子菜单项，再次选中A3单元格并右击，选择“数据透视表选项”菜单项，在“显示”选项卡中，去掉“显示展开折叠按钮”前面的对勾。在“布局和格式”选项卡中，选中“合并且居中……”前面的复选框，单击“确定”按钮。步骤7:将C1单元格中的内容改为“订单金额汇总”，选中C列并右击，选择“设置单元格格式”菜单项，数字选项卡中，选中左侧的“货币”，单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("未找到数据透视表，或者数据透视表的行列数及位置不在A1:C19区域。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.2异常!("+e.Message+")");
            }
            try {
                // Points 6.3 and 6.4 differ only in the last integer, 1 and 2, which their
                // templates tie to the first and second row label. The integer before it is 1 in
                // both, as it is in 6.5 and 6.6.
                ScorePoint score = new ScorePoint("6.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "地区和城市分析", 1, 1, CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("未找到数据透视表，或者数据透视表的第1个行标签不是引用的“发货地区”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.3异常!("+e.Message+")");
            }
            try {
                ScorePoint score = new ScorePoint("6.4", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "地区和城市分析", 1, 2, CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("未找到数据透视表，或者数据透视表的第2个行标签不是引用的“发货城市”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
            }
            try {
                // Point 6.5 passes a null final argument to CheckPivotTableDataField. Point 6.6
                // then passes the same two integers to CheckPivotTableDataFieldName, and its
                // template concerns the caption 订单金额汇总.
                ScorePoint score = new ScorePoint("6.5", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "地区和城市分析", 1, 1, CheckPrs.CheckMode.Equal, null));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("未找到数据透视表，或者数据透视表的数值标签不是引用的“订单金额”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.5异常!("+e.Message+")");
            }
            try {
                ScorePoint score = new ScorePoint("6.6", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "地区和城市分析", 1, 1, CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("未找到数据透视表，或者数据透视表的数值标签未重命名为“订单金额汇总”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.6异常!("+e.Message+")");
            }
            try {
                // Only C2:C9 is passed, a part of the A1:C19 area named in the task text.
                ScorePoint score = new ScorePoint("6.7", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "地区和城市分析", "C2:C9", CheckPrs.CheckMode.Equal, null, null));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”工作表C列单元格格式未设置为“货币”。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.7异常!("+e.Message+")");
            }
            try {
                // Points 6.8 to 6.11 pass four merge ranges, A3:A7, A8:A13, A14:A16 and A19:B19,
                // each worth 0.5. The last spans two columns in one row; the others span one
                // column over several rows.
                ScorePoint score = new ScorePoint("6.8", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "地区和城市分析", "A3:A7", CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”工作表中数据透视表未勾选“合并且居中排列带标签的单元格”，A3:A7单元格未合并居中。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.8异常!("+e.Message+")");
            }
            try {
                ScorePoint score = new ScorePoint("6.9", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "地区和城市分析", "A8:A13", CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”工作表中数据透视表未勾选“合并且居中排列带标签的单元格”，A8:A13单元格未合并居中。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.9异常!("+e.Message+")");
            }
            try {
                ScorePoint score = new ScorePoint("6.10", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "地区和城市分析", "A14:A16", CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”工作表中数据透视表未勾选“合并且居中排列带标签的单元格”，A14:A16单元格未合并居中。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.10异常!("+e.Message+")");
            }
            try {
                ScorePoint score = new ScorePoint("6.11", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "地区和城市分析", "A19:B19", CheckPrs.CheckMode.Equal));
                score.setDescription("6.在所有工作表的最右侧创建一个名为“地区和城市分析”的新工作表，并在该工作表A1:C19单元格区域创建数据透视表，以便按照地区和城市汇总订单金额。数据透视表设置需与样例文件“透视表参考效果.png”保持一致。");
                score.setSolution("同上。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”工作表中数据透视表未勾选“合并且居中排列带标签的单元格”，A19:B19单元格未合并居中。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点6.11异常!("+e.Message+")");
            }
            try {
                // Point 7.1 passes G2:G9 of 客户信息 to CheckCellText with the flag true, the same
                // call shape as the lookup points in sections 3 and 4.
                ScorePoint score = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "客户信息", "G2:G9", CheckPrs.CheckMode.Equal, true));
                score.setDescription("7.在“客户信息”工作表中，根据每个客户的销售总额计算其所对应的客户等级(不要改变当前数据的排序)，等级评定标准可参考“客户等级”工作表;使用条件格式。将客户等级为1级~5级的记录所在单元格填充颜色设置为“红色”，字体颜色设置为“白色，背景1”。");
                score.setSolution("步骤1:选中“客户信息”工作表，选中G2单元格，输入公式“=IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=45000,\"1级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=40000,\"2级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=35000,\"3级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=30000,\"4级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=25000,\"5级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=20000,\"6级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=15000,\"7级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=10000,\"8级\",IF(SUMIFS(订单信息!$G$2:$G$342,订单信息!$B$2:$B$342,A2)>=5000,\"9级\",\"10级\")))))))))”，并按回车键。步骤2:选中G2单元格，鼠标光标指向G2单元格右下角，当鼠标变成“黑色实心十字”形状时，按住鼠标左键向下拖动至最后一行，完成之后单击选中区域右下角的小按钮，选择“不带格式填充”。步骤3:选中G2:G92单元格区域，执行“开始”->“样式”->“条件格式”->“突出显示单元格规则”->“等于”命令，左侧文本框中输入“1级”,右侧颜色选择“自定义”，在对话框的填充选顶卡中选择“标准色红色”，字体选项卡中，颜色设置为“白色 背景1”,两次单击“确定”按钮。同理，再将“2级”、“3级”、“4级”和“5级”的填充色设置为“标准色红色”，字体颜色设置为“白色 背景1”。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“客户信息”工作表，G列客户等级计算结果不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
            }
            try {
                // Point 7.2 passes G2:G7 with the flag false, unlike 3.4 and 4.6, and with a null
                // last argument.
                ScorePoint score = new ScorePoint("7.2", CheckPrs.CheckCellConditionalFormattingRule(ref user_doc, ref answer_doc, "客户信息", "G2:G7", false, CheckPrs.CheckMode.Equal, null));
                score.setDescription("7.在“客户信息”工作表中，根据每个客户的销售总额计算其所对应的客户等级(不要改变当前数据的排序)，等级评定标准可参考“客户等级”工作表;使用条件格式。将客户等级为1级~5级的记录所在单元格填充颜色设置为“红色”，字体颜色设置为“白色，背景1”。");
                score.setSolution("同上。");
                score.setTotalScore(1);
                score.setWrongInfoTemplet("“客户信息”工作表G列条件格式设置不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            try {
                // Point 8.1 passes the property name 机密 and the flag false to
                // CheckCustomDocumentProperty.
                ScorePoint score = new ScorePoint("8.1", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "机密", false, CheckPrs.CheckMode.Equal));
                score.setDescription("8.为文档添加自定义属性，属性名称为“机密”，类型为“是或否”，取值为“是”。");
                score.setSolution("步骤1:执行“文件”->“选项”命令。步骤2:左侧列表选择“自定义功能区”，右侧“从下列位置选择命令”处选择“所有命令”。步骤3:下方列表框中选中“属性”项(图标为字母i，蓝色圆底)。步骤4:单击右侧的“新建选项卡”按钮，再次单击左侧的“属性”项，再单击中间的“添加”按钮。步骤5:单击“确定”按钮。步骤6:执行“新建选项卡”->“属性”命令。步骤7:单击“文档属性”下拉框，单击“高级属性”，在打开的对话框中，选中“自定义”，“名称”处输入“机密”，“类型”改为“是或否”,“取值”选择“是”,单击右侧的“添加”按钮，再单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("文档属性相关设置不正确。");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
            }
            try {
                // Point 8.2 calls CheckPivotTableLocation on 地区和城市分析 with an empty cell string and
                // the first flag true, in contrast to the A1 and false passed by 6.2. Its template
                // concerns the buttons in column A.
                ScorePoint score = new ScorePoint("8.2", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "地区和城市分析", "", true, false, CheckPrs.CheckMode.Equal));
                score.setDescription("8.为文档添加自定义属性，属性名称为“机密”，类型为“是或否”，取值为“是”。");
                score.setSolution("步骤1:执行“文件”->“选项”命令。步骤2:左侧列表选择“自定义功能区”，右侧“从下列位置选择命令”处选择“所有命令”。步骤3:下方列表框中选中“属性”项(图标为字母i，蓝色圆底)。步骤4:单击右侧的“新建选项卡”按钮，再次单击左侧的“属性”项，再单击中间的“添加”按钮。步骤5:单击“确定”按钮。步骤6:执行“新建选项卡”->“属性”命令。步骤7:单击“文档属性”下拉框，单击“高级属性”，在打开的对话框中，选中“自定义”，“名称”处输入“机密”，“类型”改为“是或否”,“取值”选择“是”,单击右侧的“添加”按钮，再单击“确定”按钮。");
                score.setTotalScore(0.5);
                score.setWrongInfoTemplet("“地区和城市分析”表A列按钮与图例不符");
                score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                result.Add(score.getResult());
                totalScore += score.getUserScore();
                foreach (String s in score.getWrongInfo()) wrongInfo.Add(s);
            } catch (Exception e) {
                wrongInfo.Add("评分点8.2异常!("+e.Message+")");
            }
            // The answer document is closed inside its branch after the last point, so every
            // CheckPrs call above still has it open. Setting the field to null leaves it in the
            // same state as when the open did not succeed.
            answer_doc.Close();
            answer_doc = null;
            }
            // This close runs whether or not the answer document opened, because it sits after the
            // answer branch but inside the user branch. The answer document is always closed
            // first.
            user_doc.Close();
            user_doc = null;
            }
            //3. 返回评分点的评分情况，包括每个评分点的比较情况、得分情况
            if (result.HasValues) {
                results.Add("data", result);
            }
            // Any() on a JArray is true once the array holds an element, so OpenDocErrors is
            // absent when both opens produced no messages.
            if (openDocErrors.Any()) {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any()) {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count uses the same condition as data and reports the number of point results, at
            // most 43.
            if (result.Count() > 0) {
                results.Add("Count", result.Count());
            }
            // Score is added unconditionally, so even a run in which no document opened returns
            // Score 0. The value can be compared against the 30 points set by setTotalScore across
            // all points.
            results.Add("Score", totalScore);

            return results;
        }
    }
}
