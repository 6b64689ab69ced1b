/*
 * Grades one submitted workbook against a reference answer workbook for an exercise built around
 * the sheet 主要城市降水量 and a set of per-city pivot-table sheets. Check opens the user file and, when
 * that yields a document, the answer file, then runs 24 scoring points in the order written. Each
 * point builds a ScorePoint from a CheckPrs result, sets its weight, marking mode and messages,
 * and appends its result, score and feedback lines to the instance fields. Several points pass
 * inline lambdas that read whichever document they are handed into a JObject of named values. Each
 * point has its own try block, so a failure becomes a message and the next point still runs, and
 * at the end the fields are packed into one response JObject.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Holds one grading run: the JSON fields below gather output across all scoring points, and
    /// the document fields keep the opened workbooks between opening and closing inside Check. The
    /// collectors start empty only at construction, and Check adds fixed keys such as Score to
    /// results. A fresh instance is therefore expected for each Check call, because JObject.Add
    /// throws when a key is already present.
    /// </summary>
    class question_145762
    {
        /// <summary>
        /// Final response object. Check fills it only at the very end, with data, OpenDocErrors,
        /// WrongInfo and Count added under conditions and Score and Style added unconditionally.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one entry per scoring point that reached its result.Add call. A point whose try
        /// block threw before that call adds nothing, so the length can fall below the 24 points
        /// Check defines.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for the user and answer files. When the user
        /// file yields no document, these errors are the only content of the response apart from
        /// Score and Style.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback lines copied from each ScorePoint, plus one line for each point that threw.
        /// That line is the point's number followed by the exception message in parentheses.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. It stays 0.0 when no
        /// document opens. The weights set in Check add up to 30 on paper: 1 + 1 + 0.8 + 1 + 1 + 1
        /// + 1 + 1.5 + 1.3 + 2 + 1.5 + 0.5 + 1.5 + 1.5 + 3 + 0.6 × 3 + 3 + 1 + 2 + 0.8 + 0.8 + 1.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// Passed to Common.OpenDoc as the second argument, next to the matching path. The user and
        /// answer names are the same string.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Set through ref by Common.OpenDoc and read by every scoring point. Check closes each
        /// opened document and sets it back to null before building the response, so these fields
        /// hold an open package only during a call.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant status string and does not look at any file or field.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /// <summary>
        /// Returns the response object built from the instance fields. A failure to open a file
        /// does not throw here: its errors go under OpenDocErrors and the scoring points are
        /// skipped. For example, if the user file opens but the answer file yields no document, the
        /// user document is still closed and result stays empty. The response then holds whatever
        /// OpenDocErrors came back, Score 0 and Style Table.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // Errors come back as a sequence while the document comes back through ref. The code
            // decides whether to continue by testing user_doc for null, not by whether any errors
            // were returned.
            foreach (string openDocError in Common.OpenDoc(user_file_path, question_145762.user_file, ref user_doc))
                openDocErrors.Add(openDocError);
            // Every scoring point needs the user document, so nothing below runs when it is null.
            if (user_doc != null)
            {
                // The answer file is opened only after the user file produced a document, so a
                // failed user file never causes the answer file to be opened.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, question_145762.answer_file, ref answer_doc))
                    openDocErrors.Add(openDocError);
                // Both workbooks are open only inside this block, and all 24 points run here one
                // after another.
                if (answer_doc != null)
                {
                    //题目评分点

                    try
                    {
                        // Point 2.1 uses a lambda that flags each cell of A2:A32 as true when its
                        // text contains no Latin letter. The lambda fills values from whichever
                        // document it is handed, and it is passed together with both workbooks and
                        // Equal mode.
                        var sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // The keys come from the property names of the object GetPrs
                                    // returns, so they are unique within datas. That matters
                                    // because values.Add throws on a repeated key.
                                    JObject datas = GetPrs.GetCellValue( ref doc, "主要城市降水量", "A2:A32", true);
                                     // Matches any run of ASCII letters, and IsMatch is true if at
                                     // least one such letter appears anywhere in the text. For
                                     // example, a cell reading "Abc" plus other characters yields
                                     // false, while a cell with no A–Z or a–z characters yields
                                     // true.
                                     Regex reg=new Regex("[A-Za-z]+");
                                    foreach (var data in datas)
                                    {
                                        if (reg.IsMatch(data.Value.ToString()))
                                        {
                                            values.Add(data.Key, false);
                                        }
                                        else
                                        {
                                            values.Add(data.Key, true);
                                        }

                                    }

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp2_1.setDescription("“主要城市降水量”工作表中，应删除A列数据中城市名称的汉语拼音");

                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(1);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，未删除A列数据中城市名称的汉语拼音");
                        // The result, score and feedback are read only after the setters above, so
                        // the point is fully configured when they are taken. The same sequence
                        // repeats in every point below.
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        // Feedback strings are copied one at a time into the shared wrongInfo
                        // array, so lines from all points end up in one flat list.
                        foreach (string wrong in sp2_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 2.2 differs from 2.1 in that a cell gets a key only when its text
                        // contains 市. A cell without that character is left out rather than marked
                        // false, so the outcome rests on which cells appear in values. For
                        // example, cells reading X市, Y and Z市 yield two keys, not three.
                        var sp2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    JObject datas = GetPrs.GetCellValue( ref doc, "主要城市降水量", "A2:A32", true);
                                    foreach (var data in datas)
                                    {
                                        if (data.Value.ToString().Contains("市"))
                                        {
                                            values.Add(data.Key, true);
                                        }


                                    }

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp2_2.setDescription("“主要城市降水量”工作表中，应在城市名后面添加文本“市”，如“北京市”");

                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(1);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前“主要城市降水量”工作表中，A列数据中未在城市后添加“市”");
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string wrong in sp2_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常(" + e.Message + ")"); }



                    try
                    {
                        // Point 3.1 passes only the sheet, the range A1:P32 and Equal mode to
                        // CheckTableName. No expected table name is given as an argument.
                        var sp3_1 = new ScorePoint("3.1", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "主要城市降水量", "A1:P32", CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("“主要城市降水量”工作表中，A1:P32区域应转换为表，表名称为“降水量统计”");
                        sp3_1.setSolution(" ");
                        // The weight here is 0.8 rather than 1. Weights differ from point to point
                        // across the method, and all of them reach totalScore through
                        // getUserScore.
                        sp3_1.setTotalScore(0.8);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域A1:P32未转换成表格，或者表的名称未修改为“降水量统计”");
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string wrong in sp3_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常(" + e.Message + ")"); }
                    try
                    {
                        // Point 3.2 writes three keys. TableStyle is a flag for whether a style
                        // name was found, while AutoFilter and RowStripes hold the whole JObjects
                        // returned for the table at A1:P32.
                        var sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    JObject tableStyleName = GetPrs.GetTableStyleName(ref doc, "主要城市降水量", "A1:P32");
                                    // The JObject indexer yields null for a missing property, so a
                                    // result without a name key gives false rather than throwing.
                                    // Only presence is tested, which means any style name counts
                                    // as true.
                                    if (tableStyleName["name"] != null)
                                    {
                                        values.Add("TableStyle", true);
                                    }
                                    else
                                    {
                                        values.Add("TableStyle", false);
                                    }
                                    // Unlike TableStyle, this object and the one for RowStripes
                                    // are stored whole. Every property GetPrs returns for them
                                    // becomes part of values, not just a yes/no flag.
                                    JObject autoFilter = GetPrs.GetTableAutoFilter(ref doc, "主要城市降水量", "A1:P32");
                                    values.Add("AutoFilter", autoFilter);

                                    JObject rowStripes = GetPrs.GetTableRowStripes(ref doc, "主要城市降水量", "A1:P32");
                                    values.Add("RowStripes", rowStripes);

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp3_2.setDescription("“主要城市降水量”工作表中，A1:P32区域应套用一种恰当的表格格式，并取消筛选和镶边行");

                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(1);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域A1:P32未套用一种表格格式或未取消筛选和镶边行");
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string wrong in sp3_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 4.1 passes the whole grid B2:M32, which is 12 columns by 31 rows,
                        // or 372 cells. A single differing cell in that block changes what
                        // CheckCellText receives for the user side.
                        var sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "B2:M32", CheckPrs.CheckMode.Equal, true));

                        sp4_1.setDescription("“主要城市降水量”工作表中，B2:M32区域所有的空单元格应填入数值0");

                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(1);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32空白单元格未填入数值0。");
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string wrong in sp4_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常(" + e.Message + ")"); }

                    try
                    {
                        // Two spellings of the same number format code are accepted. The first
                        // quotes each of the two characters separately, and the second quotes them
                        // together; both carry the same [<15] condition and the General fallback.
                        List<string> styles = new List<string>() { "[<15]\"干\"\"旱\"General", "[<15]\"干旱\"General" };
                        // Only cell M32 is passed, the bottom-right corner of B2:M32. It goes in
                        // with Between mode, the list of accepted codes and a null final argument.
                        var p = new ScorePoint("4.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "主要城市降水量", "M32", CheckPrs.CheckMode.Between, styles, null));
                        p.setDescription("“主要城市降水量”工作表中，B2:M32区域值小于15的单元格应仅显示文本“干旱”");
                        p.setSolution("同上。");
                        p.setTotalScore(1);
                        p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32的数字格式设置错误");
                        result.Add(p.getResult());
                        totalScore += p.getUserScore();
                        foreach (string wrong in p.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 4.3 uses Has mode instead of Equal. The null and the four boolean
                        // flags are passed straight through to the conditional formatting check on
                        // B2:M32.
                        var sp4_3 = new ScorePoint("4.3", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "主要城市降水量", "B2:M32", CheckPrs.CheckMode.Has, null,false,false,false,true));
                        sp4_3.setDescription("“主要城市降水量”工作表中，B2:M32区域值小于15的单元格应显示为“黄色填充深黄色文本”");
                        sp4_3.setSolution("同上。");
                        sp4_3.setTotalScore(1.0);
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32的条件格式未设置正确");
                        result.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string wrong in sp4_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.3异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 5.1 checks N2:N32, a single column of 31 cells, in Equal mode with
                        // a weight of 1.5.
                        var sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "N2:N32", CheckPrs.CheckMode.Equal, true));

                        sp5_1.setDescription("“主要城市降水量”工作表中，N2:N32区域单元格的数值应与参考答案一致");

                        sp5_1.setSolution(" ");
                        sp5_1.setTotalScore(1.5);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“N2:N32”统计结果错误");
                        result.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string wrong in sp5_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 5.2 reads the worksheet XML directly instead of through GetPrs.
                        // For the conditional formatting block over N2:N32, it takes the rule with
                        // the smallest priority number. It then records, when present, the rule's
                        // type, data bar ShowValue, a solidFill flag from the 2010 extension,
                        // operator, rank, formulas and the look of its differential format. Keys
                        // are added only when their source exists, so the key set itself differs
                        // between, say, a data bar rule and a cell-value rule.
                        var sp5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // A missing sheet leaves values empty; nothing is thrown at
                                    // this level.
                                    Worksheet worksheet = Common.GetWorksheet(ref doc, "主要城市降水量");
                                    if (worksheet != null)
                                    {
                                        // Takes the first conditionalFormatting element whose
                                        // sqref text Common.isInRangess matches against N2:N32.
                                        // Any later blocks over the same range are not looked at.
                                        ConditionalFormatting condifionFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "N2:N32") == true).FirstOrDefault();
                                        if (condifionFormatting != null)
                                        {
                                            IEnumerable<ConditionalFormattingRule> condifionFormattingRules = condifionFormatting.Elements<ConditionalFormattingRule>();
                                            // A block with no rules leaves values empty, which
                                            // also keeps First() below from running on an empty
                                            // sequence.
                                            if (condifionFormattingRules.Any() == true)
                                            {
                                                // Priorities are parsed as integers so the
                                                // comparison is numeric; a string comparison would
                                                // put 10 before 2. For example, rules with
                                                // priorities 3, 1 and 2 start priotity at 3, drop to
                                                // 1 and stay there. In conditional formatting, the
                                                // lowest priority number is the one applied first.
                                                int priotity = int.Parse(condifionFormattingRules.First().Priority.ToString());
                                                foreach (ConditionalFormattingRule c in condifionFormattingRules)
                                                {
                                                    if (int.Parse(c.Priority.ToString()) < priotity)
                                                    {
                                                        priotity = int.Parse(c.Priority.ToString());
                                                    }
                                                }

                                                // Looks the rule up again by matching the priority
                                                // text, which gives the rule found above when
                                                // priorities are distinct. If two rules share that
                                                // number, FirstOrDefault takes the earlier one in
                                                // document order.
                                                ConditionalFormattingRule rule = condifionFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                                // The type and everything tied to the data bar and
                                                // its extension are read only when the type
                                                // attribute exists. The operator, rank, formulas and
                                                // format further down are read whether or not it
                                                // exists.
                                                if (rule.Type != null)
                                                {
                                                    string type = rule.Type.ToString();
                                                    values.Add("type", type);
                                                    // ShowValue is recorded only when the attribute is
                                                    // written in the file. When it is absent no key
                                                    // appears, so an explicit value and an omitted one
                                                    // produce different contents in values.
                                                    if (rule.Elements<DataBar>().Any())
                                                    {
                                                        DataBar dataBar = rule.Elements<DataBar>().FirstOrDefault();
                                                        if (dataBar.ShowValue != null)
                                                        {
                                                            values.Add("ShowValue", dataBar.ShowValue.ToString());
                                                        }
                                                    }

                                                    // A rule's 2010 extension carries an id that links
                                                    // it to a matching rule under the worksheet's own
                                                    // extension list, which holds settings such as the
                                                    // gradient. The code from here follows that link.
                                                    if (rule.Elements<ConditionalFormattingRuleExtensionList>().Any())
                                                    {
                                                        ConditionalFormattingRuleExtensionList extLst = rule.Elements<ConditionalFormattingRuleExtensionList>().First();
                                                        if (extLst.Elements<ConditionalFormattingRuleExtension>().Any())
                                                        {
                                                            // First() is used at each step of this chain, so a
                                                            // missing id element, worksheet extension list or
                                                            // matching extension throws
                                                            // InvalidOperationException. The catch around point
                                                            // 5.2 then records an error message, and no result
                                                            // is added for the point.
                                                            DocumentFormat.OpenXml.Office2010.Excel.Id id1 = extLst.Elements<ConditionalFormattingRuleExtension>().First().Elements<DocumentFormat.OpenXml.Office2010.Excel.Id>().First();
                                                            // InnerText is the id exactly as written. It is
                                                            // compared as a plain string against the Id
                                                            // attribute of the extended rules below.
                                                            string id = id1.InnerText;
                                                            var worksheetExtensionList = worksheet.Elements<WorksheetExtensionList>().First();

                                                            if (worksheetExtensionList != null)
                                                            {
                                                                // Picks the first worksheet extension that contains
                                                                // an x14 conditionalFormattings element, skipping
                                                                // extensions that serve other features.
                                                                WorksheetExtension worksheetExtension = worksheetExtensionList.Elements<WorksheetExtension>().Where(c => c.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any()).First();
                                                                if (worksheetExtension.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                                                {
                                                                    DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings conditionalFormattings = worksheetExtension.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().First();

                                                                    if (conditionalFormattings.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().Any())
                                                                    {
                                                                        // Searches only the first x14 conditionalFormatting
                                                                        // block for a rule whose Id equals the id read from
                                                                        // the main rule. The cast to string yields the
                                                                        // attribute text, so the match is exact and
                                                                        // case-sensitive.
                                                                        DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule conditionalFormattingRule = conditionalFormattings.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().First().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>().Where(c => (string)c.Id == id).First();
                                                                        if (conditionalFormattingRule != null)
                                                                        {
                                                                            if (conditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().Any())
                                                                            {
                                                                                DocumentFormat.OpenXml.Office2010.Excel.DataBar dataBar1 = conditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().First();

                                                                                // solidFill is written, as true, only when gradient
                                                                                // is present and its value is false. A gradient bar
                                                                                // or an omitted attribute adds no key.
                                                                                // Value.ToString() on the boolean gives the .NET
                                                                                // text False, which is why the comparison uses that
                                                                                // capitalisation.
                                                                                if (dataBar1.Gradient != null)
                                                                                {
                                                                                    if (dataBar1.Gradient.Value.ToString() == "False")
                                                                                    {
                                                                                        values.Add("solidFill", true);
                                                                                    }
                                                                                }


                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                                // The operator is stored as the attribute's text,
                                                // and only when it is written in the file.
                                                if (rule.Operator != null)
                                                {
                                                    string Operator = rule.Operator.ToString();
                                                    values.Add("operator", Operator);

                                                }
                                                // Rank is recorded as text only when the attribute
                                                // is present.
                                                if (rule.Rank != null)
                                                {
                                                    values.Add("rank", rule.Rank.ToString());
                                                }

                                                // Each formula child is stored under formula0,
                                                // formula1 and so on, in document order. For
                                                // example, a rule with two formulas 10 and 20 yields
                                                // formula0 = 10 and formula1 = 20.
                                                if (rule.Elements<Formula>().Any())
                                                {
                                                    for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                    {
                                                        string formula = rule.Elements<Formula>().ElementAt(i).Text;
                                                        values.Add("formula" + i.ToString(), formula);
                                                    }
                                                }
                                                // FormatId is the dxfId attribute, a zero-based
                                                // index into the stylesheet's differentialFormats
                                                // list.
                                                if (rule.FormatId != null)
                                                {
                                                    int DxfId = int.Parse(rule.FormatId.ToString());
                                                    // Reads the stylesheet of the workbook the lambda
                                                    // was handed, because the dxfId index only has
                                                    // meaning within that file.
                                                    Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                    if (styleSheet.DifferentialFormats != null)
                                                    {
                                                        // ElementAt uses the dxfId directly; for example,
                                                        // dxfId 2 selects the third dxf element. An index
                                                        // past the end throws ArgumentOutOfRangeException,
                                                        // which the catch for 5.2 records.
                                                        DocumentFormat.OpenXml.Spreadsheet.DifferentialFormat differentialFormat = styleSheet.DifferentialFormats.Elements<DocumentFormat.OpenXml.Spreadsheet.DifferentialFormat>().ElementAt(DxfId);
                                                        // Descendants searches the whole dxf, so the first
                                                        // bgColor anywhere inside it is taken, and only its
                                                        // RGB is used here. The pattern fill's theme and
                                                        // tint are read separately below.
                                                        if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                        {
                                                            values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                        }

                                                        // Descendants<Color> matches only elements of the
                                                        // Spreadsheet Color type, not BackgroundColor or
                                                        // ForegroundColor. Within a dxf the font comes
                                                        // before fill and border, so a font color is found
                                                        // first when one exists.
                                                        if (differentialFormat.Descendants<Color>().Any())
                                                        {
                                                            Color color = differentialFormat.Descendants<Color>().First();
                                                            if (color.Rgb != null)
                                                            {
                                                                values.Add("fontColor", color.Rgb.ToString());
                                                            }
                                                            if (color.Theme != null)
                                                            {
                                                                values.Add("colorTheme", color.Theme.ToString());

                                                            }
                                                        }

                                                        // Bold and italic are recorded from their val
                                                        // attribute only. A bare element without val adds no
                                                        // key.
                                                        if (differentialFormat.Descendants<Bold>().Any())
                                                        {
                                                            DocumentFormat.OpenXml.Spreadsheet.Bold bold = differentialFormat.Descendants<Bold>().First();
                                                            if (bold.Val != null)
                                                            {
                                                                values.Add("bold", bold.Val.ToString());
                                                            }

                                                        }
                                                        if (differentialFormat.Descendants<Italic>().Any())
                                                        {
                                                            DocumentFormat.OpenXml.Spreadsheet.Italic italic = differentialFormat.Descendants<Italic>().First();
                                                            if (italic.Val != null)
                                                            {
                                                                values.Add("italic", italic.Val.ToString());
                                                            }

                                                        }
                                                        // The pattern fill's background color is split into
                                                        // RGB, theme and tint keys, each added on its own. A
                                                        // themed color therefore yields patternFill_Theme,
                                                        // and possibly patternFill_Tint, with no RGB key.
                                                        if (differentialFormat.Descendants<PatternFill>().Any())
                                                        {
                                                            PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                                            {
                                                                values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                                            }
                                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                                            {
                                                                values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                                            }
                                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                                            {
                                                                DocumentFormat.OpenXml.DoubleValue tint = patternFill.BackgroundColor.Tint;
                                                                // The tint is rounded to two decimals; for example,
                                                                // -0.249977111117893 becomes -0.25. Double.Parse
                                                                // receives the DoubleValue through its implicit
                                                                // conversion to string.
                                                                values.Add("patternFill_Tint", Math.Round(Double.Parse(tint), 2));
                                                            }

                                                        }


                                                        // For each side of the border, a present element
                                                        // yields either its style text or false. The null
                                                        // check on the element itself cannot fail after
                                                        // Any(), so the false branch is reached only when
                                                        // the style attribute is missing. For example, top
                                                        // with style thin gives "thin", while a bare top
                                                        // element gives false.
                                                        if (differentialFormat.Descendants<TopBorder>().Any())
                                                        {
                                                            TopBorder topBorder = differentialFormat.Descendants<TopBorder>().First();
                                                            if (topBorder != null && topBorder.Style != null)
                                                            {
                                                                values.Add("TopBorder style", topBorder.Style.ToString());
                                                            }
                                                            else
                                                            {
                                                                values.Add("TopBorder style", false);
                                                            }
                                                        }

                                                        if (differentialFormat.Descendants<BottomBorder>().Any())
                                                        {
                                                            BottomBorder bottomBorder = differentialFormat.Descendants<BottomBorder>().First();
                                                            if (bottomBorder != null && bottomBorder.Style != null)
                                                            {
                                                                values.Add("BottomBorder style", bottomBorder.Style.ToString());
                                                            }
                                                            else
                                                            {
                                                                values.Add("BottomBorder style", false);
                                                            }
                                                        }

                                                        if (differentialFormat.Descendants<LeftBorder>().Any())
                                                        {
                                                            LeftBorder leftBorder = differentialFormat.Descendants<LeftBorder>().First();
                                                            if (leftBorder != null && leftBorder.Style != null)
                                                            {
                                                                values.Add("LeftBorder style", leftBorder.Style.ToString());
                                                            }
                                                            else
                                                            {
                                                                values.Add("LeftBorder style", false);
                                                            }
                                                        }

                                                        if (differentialFormat.Descendants<RightBorder>().Any())
                                                        {
                                                            RightBorder rightBorder = differentialFormat.Descendants<RightBorder>().First();
                                                            if (rightBorder != null && rightBorder.Style != null)
                                                            {
                                                                values.Add("RightBorder style", rightBorder.Style.ToString());
                                                            }
                                                            else
                                                            {
                                                                values.Add("RightBorder style", false);
                                                            }
                                                        }
                                                        // The font color is built by joining the theme and
                                                        // tint text with no separator. For example, theme 1
                                                        // and tint 0.5 give "10.5", and theme 4 alone gives
                                                        // "4". A font color with only an RGB value gives an
                                                        // empty string, which still adds the key.
                                                        if (differentialFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Font>().Any())
                                                        {
                                                            string fontColor = "";
                                                            DocumentFormat.OpenXml.Spreadsheet.Font font = differentialFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Font>().First();
                                                            if (font != null && font.Color != null)
                                                            {
                                                                if (font.Color.Theme != null)
                                                                {
                                                                    fontColor += font.Color.Theme.ToString();
                                                                }
                                                                if (font.Color.Tint != null)
                                                                {
                                                                    fontColor += font.Color.Tint.ToString();
                                                                }
                                                                values.Add("font color", fontColor);
                                                            }
                                                        }



                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                , CheckPrs.CheckMode.Equal));

                        sp5_2.setDescription("“主要城市降水量”工作表中，N2:N32区域应使用实心填充的数据条条件格式，且不显示数值本身");


                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(1.3);
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“N2:N32”条件格式设置有误");
                        result.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string wrong in sp5_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 6.1 applies the same text check as 5.1 to column O, with a weight
                        // of 2.
                        var sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "O2:O32", CheckPrs.CheckMode.Equal, true));

                        sp6_1.setDescription("“主要城市降水量”工作表中，O2:O32区域单元格的数值应与参考答案一致");

                        sp6_1.setSolution(" ");
                        sp6_1.setTotalScore(2);
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域O2:O32的单元格值与参考答案不一致");
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string wrong in sp6_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.1异常(" + e.Message + ")"); }

                    try
                    {
                        // Points 7.1 and 7.2 pass only the sheet name and Equal mode; no cell
                        // range is given to either sparkline check.
                        var sp7_1 = new ScorePoint("7.1", CheckPrs.CheckSparklineGroupType(ref user_doc, ref answer_doc, "主要城市降水量", CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("“主要城市降水量”工作表中，P2:P32区域单元格中应插入迷你柱形图，数据范围为B2:M32中的数值");
                        sp7_1.setSolution(" ");
                        sp7_1.setTotalScore(1.5);
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“P2:P32”未插入迷你柱形图");
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string wrong in sp7_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.1异常(" + e.Message + ")"); }

                    try
                    {
                        var sp7_2 = new ScorePoint("7.2", CheckPrs.CheckSparklineGroupProperties(ref user_doc, ref answer_doc, "主要城市降水量", CheckPrs.CheckMode.Equal));
                        sp7_2.setDescription("“主要城市降水量”工作表中，P2:P32区域单元格中迷你柱形图的高点应设置为标准红色");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(0.5);
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_2.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“P2:P32”未插入迷你柱形图，或者迷你柱形图的高点颜色未设置为“标准红色”");
                        result.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string wrong in sp7_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Points 8.1 and 8.2 read the data validation at R3 and S2. Both trailing
                        // arguments are null, and no expected list source is passed.
                        var sp8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, null, null));
                        sp8_1.setDescription("“主要城市降水量”工作表中，R3单元格中应建立数据验证，仅允许在该单元格中填入A2:A32区域中的城市名称");
                        sp8_1.setSolution(" ");
                        sp8_1.setTotalScore(1.5);
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_1.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“R3”单元格的数据有效性设置错误");
                        result.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (string wrong in sp8_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.1异常(" + e.Message + ")"); }

                    try
                    {
                        var sp8_2 = new ScorePoint("8.2", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, null, null));
                        sp8_2.setDescription("“主要城市降水量”工作表中，S2单元格中应建立数据验证，仅允许在该单元格中填入B1:M1区域中的月份名称");
                        sp8_2.setSolution("同上。");
                        sp8_2.setTotalScore(1.5);
                        sp8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_2.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S2”单元格的数据有效性设置错误");
                        result.Add(sp8_2.getResult());
                        totalScore += sp8_2.getUserScore();
                        foreach (string wrong in sp8_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.2异常(" + e.Message + ")"); }

                    try
                    {
                        JArray formulas = new JArray();
                        formulas.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[1月]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[1月]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        formulas.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        // Point 8.3 gives a formula found in S3 a key only when its text contains
                        // both INDEX and MATCH. Contains is case-sensitive, so the names must be
                        // upper case. For example, INDEX(T,MATCH(a,b,0),MATCH(c,d,0)) gives true,
                        // while a VLOOKUP formula adds nothing.
                        var sp8_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    JObject datas = GetPrs.GetCellFormula( ref doc, "主要城市降水量", "S3");
                                    foreach (var data in datas)
                                    {
                                        if (data.Value.ToString().Contains("INDEX")&& data.Value.ToString().Contains("MATCH"))
                                        {
                                            values.Add(data.Key, true);
                                        }


                                    }

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp8_3.setDescription("“主要城市降水量”工作表中，S3单元格中应使用Index和Match函数，查询对应的降水量");

                        sp8_3.setSolution("同上。");
                        sp8_3.setTotalScore(3);
                        sp8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_3.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S3”单元格的公式设置错误。");
                        result.Add(sp8_3.getResult());
                        totalScore += sp8_3.getUserScore();
                        foreach (string wrong in sp8_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.3异常(" + e.Message + ")"); }


                    try
                    {
                        // Points 8.4 to 8.6 check the text of R3, S2 and S3 one cell at a time, at
                        // 0.6 each. They are scored separately from the validation and formula
                        // points on the same cells.
                        var sp8_4 = new ScorePoint("8.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, true));
                        sp8_4.setDescription("“主要城市降水量”工作表中，R3单元格的数值应与参考答案一致");
                        sp8_4.setSolution("同上。");
                        sp8_4.setTotalScore(0.6);
                        sp8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_4.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“R3”单元格的最终显示结果不是“广州市”");
                        result.Add(sp8_4.getResult());
                        totalScore += sp8_4.getUserScore();
                        foreach (string wrong in sp8_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.4异常(" + e.Message + ")"); }

                    try
                    {
                        var sp8_5 = new ScorePoint("8.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, true));
                        sp8_5.setDescription("“主要城市降水量”工作表中，S2单元格的数值应与参考答案一致");
                        sp8_5.setSolution("同上。");
                        sp8_5.setTotalScore(0.6);
                        sp8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_5.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S2”单元格的显示结果不是“7月”");
                        result.Add(sp8_5.getResult());
                        totalScore += sp8_5.getUserScore();
                        foreach (string wrong in sp8_5.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.5异常(" + e.Message + ")"); }

                    try
                    {
                        var sp8_6 = new ScorePoint("8.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "S3", CheckPrs.CheckMode.Equal, true));
                        sp8_6.setDescription("“主要城市降水量”工作表中，S3单元格的数值应与参考答案一致");
                        sp8_6.setSolution("同上。");
                        sp8_6.setTotalScore(0.6);
                        sp8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_6.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S3”单元格的显示结果不是“170.3”");
                        result.Add(sp8_6.getResult());
                        totalScore += sp8_6.getUserScore();
                        foreach (string wrong in sp8_6.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点8.6异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 9.1.1 looks up ten sheets by name and marks a sheet true when its
                        // worksheet part owns at least one pivot table part. A missing sheet or a
                        // sheet without a pivot table adds no key, so the key count ranges from 0
                        // to 10.
                        var sp9_1 = new ScorePoint("9.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    List<string> names = new List<string>() { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市" };
                                    foreach (var name in names)
                                    {
                                        WorksheetPart worksheet = Common.GetWorksheetPart(ref doc, name);
                                        if (worksheet != null)
                                        {
                                            foreach (PivotTablePart data in worksheet.PivotTableParts)
                                            {
                                                PivotTableDefinition pivotTable = data.PivotTableDefinition;
                                                values.Add(name, true);
                                                // Stops after the first pivot part so each sheet
                                                // adds at most one key. Without this, a sheet with
                                                // two pivot tables would Add the same name twice and
                                                // throw.
                                                break;
                                            }
                                        }



                                    }

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp9_1.setDescription("“Excel.xlsx”中，应为每个城市生成一个单独的数据透视表，工作表名称为城市名");

                        sp9_1.setSolution("见解析");
                        sp9_1.setTotalScore(3);
                        sp9_1.setWrongInfoTemplet("当前Excel.xlsx中，未分别为每个城市生成一个单独的数据透视表，或工作表名称不为城市名");
                        sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_1.getResult());
                        totalScore += sp9_1.getUserScore();
                        foreach (string wrong in sp9_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.1异常(" + e.Message + ")"); }


                    try
                    {
                        // Point 9.2.1 covers sixteen sheet names: the ten from 9.1.1 in the same
                        // order, plus six more. A sheet is marked when a pivot table's location
                        // reference contains both A3 and C16 as substrings. For example, a
                        // location of A3:C16 passes, while A3:C15 does not.
                        var sp9_2 = new ScorePoint("9.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    List<string> names = new List<string>() { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市", "贵阳市", "海口市" };
                                    foreach (var name in names)
                                    {
                                        WorksheetPart worksheet = Common.GetWorksheetPart(ref doc, name);
                                        if (worksheet != null)
                                        {
                                            foreach (PivotTablePart data in worksheet.PivotTableParts)
                                            {
                                                PivotTableDefinition pivotTable = data.PivotTableDefinition;
                                                // Writes each location reference to standard output
                                                // as it is examined.
                                                Console.WriteLine(pivotTable.Location.Reference.ToString());
                                                if (pivotTable.Location.Reference.ToString().Contains("A3") && pivotTable.Location.Reference.ToString().Contains("C16"))
                                                {
                                                    // There is no break here. A sheet with two matching
                                                    // pivot tables would add its name twice, JObject.Add
                                                    // throws on the repeat, and the catch then records
                                                    // an error for the point.
                                                    values.Add(name, true);
                                                }
                                            }
                                        }
                                    }
                                }
                                , CheckPrs.CheckMode.Equal));

                        sp9_2.setDescription("“Excel.xlsx”中，每个数据透视表的各月份降水量数据应位于单元格区域A3:C16中");

                        sp9_2.setSolution("见解析");
                        sp9_2.setTotalScore(1);
                        sp9_2.setWrongInfoTemplet("当前Excel.xlsx中，每个数据透视表的各月份降水量数据未位于单元格区域A3:C16中");
                        sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_2.getResult());
                        totalScore += sp9_2.getUserScore();
                        foreach (string wrong in sp9_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Point 9.2.2 reads A1:A20 on each of the sixteen sheets and keeps the
                        // values containing 月, in the order GetPrs returns them. Each is keyed by
                        // the sheet name plus a running index. For example, a sheet with one
                        // non-month row followed by 1月 to 12月 yields keys from name0 to name11, so
                        // both the labels and their order are captured.
                        var sp9_3 = new ScorePoint("9.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    List<string> names = new List<string>() { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市", "贵阳市", "海口市" };
                                    foreach (var name in names)
                                    {
                                        JObject A1_A20 = GetPrs.GetCellValue(ref doc, name, "A1:A20", true);
                                        // The counter restarts at zero for each sheet, so the
                                        // suffix is the position among that sheet's month cells,
                                        // not the row number. For example, if 1月 sits in A4, its
                                        // key ends in 0.
                                        int i = 0;
                                        foreach (var item in A1_A20)
                                        {
                                            if (item.Value.ToString().Contains("月"))
                                            {
                                                values.Add(name + (i++), item.Value);
                                            }
                                        }
                                    }

                                }
                                , CheckPrs.CheckMode.Equal));

                        sp9_3.setDescription("“Excel.xlsx”中，每个数据透视表的A列应按1-12月的顺序排列，B列中为对应城市的月份降水量，C列为该月降水量占该城市全年降水量的比重");

                        sp9_3.setSolution("见解析");
                        sp9_3.setTotalScore(2);
                        sp9_3.setWrongInfoTemplet("当前Excel.xlsx中，每个数据透视表的排序错误");
                        sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_3.getResult());
                        totalScore += sp9_3.getUserScore();
                        foreach (string wrong in sp9_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点9.2异常(" + e.Message + ")"); }

                    try
                    {
                        // Points 10.1 and 10.2 read the page setup of the main sheet. 10.1 takes
                        // no mode argument, while 10.2 passes false and Equal mode to
                        // CheckSheetSizeAdjust.
                        var sp10_1 = new ScorePoint("10.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "主要城市降水量"));
                        sp10_1.setDescription("“主要城市降水量”工作表中，纸张方向应设置为横向");
                        sp10_1.setSolution(" ");
                        sp10_1.setTotalScore(0.8);
                        sp10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_1.setWrongInfoTemplet("当前“主要城市降水量”工作表的纸张方向未设置为“横向”");
                        result.Add(sp10_1.getResult());
                        totalScore += sp10_1.getUserScore();
                        foreach (string wrong in sp10_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.1异常(" + e.Message + ")"); }

                    try
                    {
                        var sp10_2 = new ScorePoint("10.2", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "主要城市降水量", false, CheckPrs.CheckMode.Equal));
                        sp10_2.setDescription("“主要城市降水量”工作表中，应进行页面设置，使打印时数据始终显示在一页内");
                        sp10_2.setSolution("同上。");
                        sp10_2.setTotalScore(0.8);
                        sp10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_2.setWrongInfoTemplet("当前“主要城市降水量”工作表未调整为“1页”宽和“1页”高");
                        result.Add(sp10_2.getResult());
                        totalScore += sp10_2.getUserScore();
                        foreach (string wrong in sp10_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点10.2异常(" + e.Message + ")"); }


                    try
                    {
                        // Point 11.1 looks up the custom document property named 索引. Only the
                        // name, false and Equal mode are passed; the expected value and type are
                        // not.
                        var sp11_1 = new ScorePoint("11.1", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "索引", false, CheckPrs.CheckMode.Equal));
                        sp11_1.setDescription("“Excel.xlsx”中，应为文档添加自定义属性，名称为“索引”，类型为文本，值为“水资源”");
                        sp11_1.setSolution("");
                        sp11_1.setTotalScore(1);
                        sp11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11_1.setWrongInfoTemplet("当前文档未添加自定义属性“索引”，或者该属性的值未设置为“水资源”");
                        result.Add(sp11_1.getResult());
                        totalScore += sp11_1.getUserScore();
                        foreach (string wrong in sp11_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点11.1异常(" + e.Message + ")"); }




                    // The answer workbook is closed inside the branch that opened it, before the
                    // user workbook, and set to null so the field does not keep a closed package.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whenever the user workbook opened, whether or not the answer workbook
                // did.
                user_doc.Close();
                user_doc = null;
            }

            // Keys are added in this order, which is the order they appear when the response is
            // serialised. data is added only when at least one point produced a result, since
            // HasValues is false for an empty array.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // The key appears only when an open error was reported, so a clean run has no
            // OpenDocErrors entry at all.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Holds both the ScorePoint feedback and the per-point exception messages, in the
            // order the points ran.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count equals the number of entries in data. For example, if 2 of the 24 points threw
            // before result.Add, Count is 22.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Written whenever Check returns, as 0.0 when nothing was scored. It is the sum of the
            // user scores, not the 30 points of available weight.
            results.Add("Score", totalScore);

            // A constant tag that is added to every response alongside the score.
            results.Add("Style", "Table");
            return results;
        }


    }
}
