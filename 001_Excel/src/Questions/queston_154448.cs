/*
 * Grades a submitted Excel workbook against a reference answer workbook for one exercise that
 * covers importing census data, Power Query connections, the data model and a pivot table. Check
 * opens the submission first and then the answer; only when both are open does it run 41 score
 * points in a fixed order. Each point sits in its own try block, so a point that throws adds one
 * error message and scoring goes on with the next. Every point builds a ScorePoint from a CheckPrs
 * comparison of the two documents, sets its text, score and marking mode, then appends its result,
 * user score and wrong-info strings to shared instance fields. After both documents are closed,
 * those fields are assembled into the JObject that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Math;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;
using Excel.Questions;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Collections;
using System.Xml.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Grader for a single exercise. Its state lives in instance fields that Check fills and then
    /// reads back, so the fields hold data from every call of Check made on the same instance.
    /// </summary>
    class queston_154448
    {
        #region 公共变量
        /// <summary>
        /// The object Check returns. Nothing is added to it until all score points have run and the
        /// documents are closed; it then gets the keys data, OpenDocErrors, WrongInfo, Count, Score
        /// and Style, some of them only when they have content.
        /// </summary>
        JObject results = new JObject();
        // 具体分数
        JArray result = new JArray();
        // 打开文档时返回的错误信息
        JArray openDocErrors = new JArray();
        // 用户提交的错误信息
        JArray wrongInfo = new JArray();
        // 总分数
        double totalScore = 0;
        #endregion
        // 文件命名
        const String user_file = "Excel.xlsx";
        const String source_file = "Excel.xlsx";
        const String answer_file = "Excel.xlsx";

        // 用户文档和参考文档
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Reports this grader as usable. It returns the constant "available" and reads no state
        /// and no files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades the workbook at user_file_path against the one at answer_file_path and returns
        /// the summary object. The user and answer documents are held in fields while the points
        /// run and are closed and set back to null before the summary is built. A failure to open
        /// either file yields no points, only OpenDocErrors, a Score of 0 and Style.
        /// </summary>
        public JObject Check(String user_file_path, String sourece_file_path, String answer_file_path)
        {
            #region 打开文档
            // Common.OpenDoc fills user_doc through the ref parameter and hands back a list of
            // error strings. A null user_doc afterwards is what the code treats as a failed open;
            // the strings are kept either way.
            List<string> errs = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            {
                // Copies each open error into the JArray so it can be returned under
                // OpenDocErrors; an empty list adds nothing.
                foreach(String err in errs)
                {
                    openDocErrors.Add(err);
                }
            }
            // Without an opened submission there is nothing to grade, so every score point and
            // both Close calls are skipped and control falls through to building the summary.
            if (user_doc != null)
            {
                // The answer file is opened only after the submission opened, so answer-file
                // errors can only show up alongside a readable submission. The same errs variable
                // is reused, and its errors are appended after the user file's errors.
                errs = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                {
                    foreach (String err in errs)
                    {
                        openDocErrors.Add(err);
                    }
                }
                // Every score point needs both documents. If the answer did not open, no point
                // runs, but the submission is still closed further down.
                if (answer_doc != null)
                {
                    #region 2.1、在Excel.xlsx中，应将工作表Sheet1重命名为“第六次普查数据” 2分
                    // Every score point follows the same shape: build the ScorePoint inside try,
                    // configure it, read its outputs, and on any exception record a message naming
                    // the point. Because each block catches on its own, one broken check never
                    // stops the points after it.
                    try
                    {
                        // CheckCustomProperties receives both documents and a lambda that, given
                        // one document and a JObject, fills that object with keys describing what
                        // it found. The check's outcome is what the ScorePoint is built from. This
                        // point is the only one that also passes CheckPrs.CheckMode.Equal.
                        ScorePoint sp = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                // A workbook with no Sheets element leaves the lambda's object
                                // empty, because the null test skips both the scan and the
                                // default-filling lines below.
                                DocumentFormat.OpenXml.Spreadsheet.Sheets shs = doc.WorkbookPart.Workbook.Sheets;
                                if (shs != null)
                                {
                                    foreach (DocumentFormat.OpenXml.Spreadsheet.Sheet sheet in shs.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>())
                                    {
                                        // The comparison is exact and case-sensitive. A sheet
                                        // matching neither name adds nothing, so extra sheets have
                                        // no effect on this point.
                                        if (sheet.Name.ToString().Equals("第六次普查数据"))
                                        {
                                            // JObject.Add throws if the key is already present.
                                            // Each key is added at most once here only while no
                                            // two sheets carry the same name.
                                            values.Add("第六次普查数据", true);
                                        }
                                        else if (sheet.Name.ToString().Equals("Sheet1"))
                                        {
                                            values.Add("Sheet1", true);
                                        }
                                    }
                                    // The JObject indexer returns null for a missing key, so this
                                    // fills in false for any name that was not seen. Both keys are
                                    // therefore always present. For example, a renamed workbook
                                    // gives {"第六次普查数据": true, "Sheet1": false}, and an untouched
                                    // one gives {"第六次普查数据": false, "Sheet1": true}.
                                    if (values["第六次普查数据"] == null) values.Add("第六次普查数据", false);
                                    if (values["Sheet1"] == null) values.Add("Sheet1", false);
                                }
                                
                            }, CheckPrs.CheckMode.Equal));
                    
                        // The setters supply the text shown to the user, the points at stake and
                        // the marking mode. They all run before getResult, getUserScore and
                        // getWrongInfo are read below. The solution text here is a single space.
                        sp.setDescription("Excel.xlsx中，应将工作表Sheet1重命名为“第六次普查数据”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“第六次普查数据”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The point's result object goes into the data array in the order the
                        // points run. Its user score is added to the running total, so totalScore
                        // is the sum of the scores of every point that did not throw.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // The score point's wrong-info strings are appended one by one, so the
                        // final WrongInfo array mixes these messages with the exception messages
                        // of any points that threw.
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // A thrown check or setter leaves no entry in data for this point and adds
                        // nothing to the score; only this message, carrying the point id and the
                        // exception text, is recorded.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.2、在Excel.xlsx中，应在“第六次普查数据“工作表中A1单元格开始导入“2010年第六次全国人口普查主要数据”  3分


                    try
                    {
                        // CheckCellText is given both documents, the sheet name and a range. Here
                        // it covers the first column of the imported table, A1 through A37, so the
                        // imported rows are judged through the text of those cells.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据","A1:A37"));
                        sp.setDescription("Excel.xlsx中，应在“第六次普查数据“工作表中A1单元格开始导入“2010年第六次全国人口普查主要数据”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前“第六次普查数据“工作表中导入的数据不正确"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    
                    #endregion
                    #region 2.3、在Excel.xlsx中，在“第六次普查数据”工作表中应将导入的数据表与外部数据源的所有连接关系取消  3分
                    try
                    {
                        // The connection check is driven by the string "连接" together with both
                        // documents; which connections count is decided inside CheckConnection.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckConnection(ref user_doc, ref answer_doc, "连接"));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据”工作表中应将导入的数据表与外部数据源的所有连接关系取消");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未取消“第六次普查数据”工作表与外部数据源的所有连接关系"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.4、在Excel.xlsx中，在“第六次普查数据“工作表中将C列删除  3分
                    try
                    {
                        // The deletion is judged only through the text now in C1:C37 of the
                        // submission compared with the answer workbook. No column structure is
                        // inspected.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "C1:C37"));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据“工作表中将C列删除");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未删除“第六次普查数据“工作表中的C列"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 2.5、在Excel.xlsx中，在“第六次普查数据“工作表中使B列中的数值统一缩小 10000 倍，并四舍五入为整数，将数值设置为“将精度设为所显示的精度” 6分
                    try
                    {
                        // The range starts at B2 so the header cell B1 is left out; B1 has its own
                        // point, 2.6. This point carries 6, the largest value in the exercise.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "B2:B37"));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据“工作表中使B列中的数值统一缩小 10000 倍，并四舍五入为整数，将数值设置为“将精度设为所显示的精度”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(6);//该小点分值
                        sp.setWrongInfoTemplet("当前B列的数值未缩小10000倍，并四舍五入为整数"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.6、在Excel.xlsx中，在“第六次普查数据“工作表中将B1中的单位改为“万人” 2分
                    try
                    {
                        // A single-cell range: only the header text of B1 is compared.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "B1"));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据“工作表中将B1中的单位改为“万人”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前B1单元格中的单位未改为“万人”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.7、在Excel.xlsx中，在“第六次普查数据“工作表中将导入的数据表格添加到数据模型 3分
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.7",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // Every ModelTable element under the workbook is scanned. These
                                 // elements come from the Office 2013 spreadsheet extension
                                 // namespace, so a workbook without a data model yields no
                                 // iterations and an empty object.
                                 foreach (DocumentFormat.OpenXml.Office2013.Excel.ModelTable item in doc.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Office2013.Excel.ModelTable>())
                                 {
                                     // Tables without a name attribute are skipped instead of
                                     // dereferencing a null Name.
                                     if (item.Name != null)
                                     {
                                         // Contains, not Equals, so a table whose name contains
                                         // either substring anywhere passes, whether or not it has
                                         // been renamed.
                                         if (item.Name.ToString().Contains("2010年")
                                             || item.Name.ToString().Contains("第六次全国人口普查公报"))
                                         {
                                             // The key is the element's local name, and the loop
                                             // stops at the first match. At most one key is added,
                                             // which also keeps JObject.Add from meeting a
                                             // duplicate.
                                             values.Add(item.LocalName, true);
                                             break;
                                         }
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据“工作表中将导入的数据表格添加到数据模型");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将“第六次普查数据“工作表中导入的数据表格添加到数据模型"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 2.8、在Excel.xlsx中，在“第六次普查数据“工作表中将添加的数据模型重命名为“2010年” 2分
                    try
                    {
                        // Unlike 2.7, which accepts either table name, this point passes the exact
                        // expected name "2010年" to CheckModelTableName.
                        ScorePoint sp = new ScorePoint("2.8", CheckPrs.CheckModelTableName(ref user_doc, ref answer_doc, "2010年"));
                        sp.setDescription("Excel.xlsx中，在“第六次普查数据“工作表中将添加的数据模型重命名为“2010年”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前“第六次普查数据“工作表中添加的数据模型未重命名为“2010年”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.1、在Excel.xlsx中，应新建查询且数据来源为考生文件夹中的“第五次全国人口普查公报.xlsx  3分
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.1",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // The null-conditional chain gives null when the workbook has no
                                 // connections part or the part has no Connections element. In
                                 // that case the lambda adds nothing.
                                 IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Connection> connections = doc.WorkbookPart.ConnectionsPart?.Connections?.Elements<DocumentFormat.OpenXml.Spreadsheet.Connection>();
                                 if (connections != null)
                                 {
                                     foreach (DocumentFormat.OpenXml.Spreadsheet.Connection item in connections)
                                     {
                                         // Either connection name passes: the query as first
                                         // created ("查询 - Sheet1") or after renaming ("查询 -
                                         // 2000年"). Matching is exact, and only the first match is
                                         // recorded, under the element's local name.
                                         if (item.Name.ToString().Equals("查询 - 2000年") || 
                                             item.Name.ToString().Equals("查询 - Sheet1"))
                                         {
                                             values.Add(item.LocalName, true);
                                             break;
                                         }
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应新建查询且数据来源为考生文件夹中的“第五次全国人口普查公报.xlsx”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未新建一个数据来源为考生文件夹中的“第五次全国人口普查公报.xlsx”的查询"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.2、在Excel.xlsx中，将新建的查询名称改为“2000年” 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Connection> connections = doc.WorkbookPart.ConnectionsPart?.Connections?.Elements<DocumentFormat.OpenXml.Spreadsheet.Connection>();
                                if (connections != null)
                                {
                                    foreach (DocumentFormat.OpenXml.Spreadsheet.Connection item in connections)
                                    {
                                        // Stricter than 3.1: only the renamed connection name
                                        // counts, so a query still named "查询 - Sheet1" passes 3.1
                                        // and fails here.
                                        if (item.Name.ToString().Equals("查询 - 2000年"))
                                        {
                                            values.Add(item.LocalName, true);
                                            break;
                                        }
                                    }
                                }
                            }));
                        sp.setDescription("Excel.xlsx中，将新建的查询名称改为“2000年”");
                        sp.setSolution("");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未将新建查询的名称改为“2000年”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.3、在Excel.xlsx中，将新建的查询“2000年”里的地区与人口数分成两列显示 3分
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // Everything below hangs off the worksheet named "第五次普查数据". If
                                 // that sheet is absent, the lambda adds nothing.
                                 WorksheetPart wsp = Common.GetWorksheetPart(ref doc, "第五次普查数据");
                                 if (wsp != null)
                                 {
                                     // Only the first table on the sheet, its first query table
                                     // part and the first QueryTableFields element are looked at.
                                     // Each step is null-conditional, so a missing link at any
                                     // level leaves the object empty.
                                     DocumentFormat.OpenXml.Packaging.TableDefinitionPart tbdp = wsp.TableDefinitionParts.FirstOrDefault();
                                     DocumentFormat.OpenXml.Packaging.QueryTablePart qtp = tbdp?.QueryTableParts.FirstOrDefault();
                                     DocumentFormat.OpenXml.Spreadsheet.QueryTable qt = qtp?.QueryTable;
                                     DocumentFormat.OpenXml.Spreadsheet.QueryTableFields fields = qt?.Descendants<DocumentFormat.OpenXml.Spreadsheet.QueryTableFields>().FirstOrDefault();
                                     // The count attribute is optional in the XML, so both the
                                     // element and its Count must be present before anything is
                                     // recorded.
                                     if (fields != null && fields.Count != null)
                                     {
                                         // The key is the element's local name plus "_count", and
                                         // the value is the count as a string. A query table with
                                         // two fields records "2" under that key.
                                         values.Add(fields.LocalName + "_count", fields.Count.ToString());
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，将新建的查询“2000年”里的地区与人口数分成两列显示");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未找到“第五次普查数据”工作表，或者未将新建查询“2000年”里的地区与人口数分成两列显示"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.4、在Excel.xlsx中，将新建的查询“2000年”里的两列里面的不可见字符删除并适当调整数据格式 3分
                    try
                    {
                        // Covers both columns from the header row to row 37, so cleaned text and
                        // data formats are judged through the text of A1:B37.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A1:B37"));
                        sp.setDescription("Excel.xlsx中，将新建的查询“2000年”里的两列里面的不可见字符删除并适当调整数据格式");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将新建查询“2000年”里的两列数据中的不可见字符删除并适当调整数据格式"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.5、在Excel.xlsx中，将新建的查询“2000年”里的第一列标题改为“地区” 2分
                    try
                    {
                        // Header of the first query column only; 3.6 checks the second header in
                        // B1.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A1"));
                        sp.setDescription("Excel.xlsx中，将新建的查询“2000年”里的第一列标题改为“地区”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未将新建查询“2000年”里的第一列的标题设置为“地区”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.6、在Excel.xlsx中，将新建的查询“2000年”里的第二列标题改为“2000年人口数(万人)” 2分
                    try
                    {
                        // Header of the second query column, compared as cell text.
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "B1"));
                        sp.setDescription("Excel.xlsx中，将新建的查询“2000年”里的第二列标题改为“2000年人口数(万人)”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未将新建查询“2000年”里的第二列的标题改为“2000年人口数(万人)”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.7、在Excel.xlsx中，将新建的查询“2000年”里的最下面3个空行删除 3分
                    try
                    {
                        // Looks at the rows where the trailing blank rows would sit: A37 through
                        // B40 are compared as text with the answer.
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A37:B40"));
                        sp.setDescription("Excel.xlsx中，将新建的查询“2000年”里的最下面3个空行删除");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将新建查询“2000年”里的最下面3个空行删除"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.8、在Excel.xlsx中，将查询加载回工作簿 Excel.xlsx 的新工作表“第五次普查数据”中 3分
                    try
                    {
                        // Uses CheckCellValue rather than CheckCellText, on A38:B40, just below
                        // the range that 3.7 reads as text.
                        ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "第五次普查数据", "A38:B40"));
                        sp.setDescription("Excel.xlsx中，将查询加载回工作簿 Excel.xlsx 的新工作表“第五次普查数据”中");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将查询加载回工作簿 Excel.xlsx 的新工作表“第五次普查数据”中"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.9、在Excel.xlsx中，将查询表添加到数据模型，并将数据模型表名更改为“2000年” 3分
                    try
                    {
                        // Same check as 2.8, run against the second model table name "2000年".
                        ScorePoint sp = new ScorePoint("3.9", CheckPrs.CheckModelTableName(ref user_doc, ref answer_doc, "2000年"));
                        sp.setDescription("Excel.xlsx中，将查询表添加到数据模型，并将数据模型表名更改为“2000年”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将查询表添加到数据模型，或者数据模型表名未更改为“2000年”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.1、在Excel.xlsx中，将数据模型表“2000 年”和“2010 年”之间建立关系 3分
                    try
                    {
                        // No sheet or table names are passed here; what counts as the relationship
                        // is decided inside CheckModelRelationship from the two documents.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckModelRelationship(ref user_doc, ref answer_doc));
                        sp.setDescription("Excel.xlsx中，将数据模型表“2000 年”和“2010 年”之间建立关系");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前未将数据模型表“2000 年”和“2010 年”建立关系"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.2、在Excel.xlsx中，应基于数据模型表创建数据透视表为新工作表 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                // Every worksheet part is scanned in package order. The first one
                                // owning any pivot table part records pivotTable = true and ends
                                // the loop; none leaves the object empty.
                                foreach (var sheet in doc.WorkbookPart.WorksheetParts)
                                {
                                    if (sheet.PivotTableParts.Any<DocumentFormat.OpenXml.Packaging.PivotTablePart>())
                                    {
                                        values.Add("pivotTable", true);
                                        break;
                                    }
                                }
                            }));
                        sp.setDescription("Excel.xlsx中，应基于数据模型表创建数据透视表为新工作表");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未找到有数据透视表的工作表"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.3、在Excel.xlsx中，应将数据透视表的新工作表表名改为“透视分析” 2分
                    try
                    {
                        // Only the sheet name "透视分析" is passed, and presence is decided by
                        // CheckSheetExist. Point 4.2 does not require the pivot table to be on
                        // this sheet.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        sp.setDescription("Excel.xlsx中，应将数据透视表的新工作表表名改为“透视分析”");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未找到表名为“透视分析”的工作表"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.4、在Excel.xlsx中，应自新工作表“透视分析”的单元格 B3 开始生成数据透视表 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                // Only the first pivot table on "透视分析" is read. A missing sheet,
                                // pivot part, definition, location or reference each leaves
                                // location_ref null through the null-conditional chain.
                                WorksheetPart wsp = Common.GetWorksheetPart(ref doc, "透视分析");
                                DocumentFormat.OpenXml.Spreadsheet.Location loc = wsp?.PivotTableParts.FirstOrDefault()?.PivotTableDefinition?.Location;
                                string location_ref = loc?.Reference?.ToString();
                                // The reference is a range such as "B3:H37", so a prefix test is
                                // used. "B3:H37" records {"location_ref": "B3"}, while "A3:G37"
                                // records nothing.
                                if (location_ref != null && location_ref.StartsWith("B3"))
                                {
                                    values.Add("location_ref", "B3");
                                }
                            }));
                        sp.setDescription("Excel.xlsx中，应自新工作表“透视分析”的单元格 B3 开始生成数据透视表");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未从新工作表“透视分析”的单元格 B3 开始生成数据透视表"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.5、在Excel.xlsx中，应基于数据模型表参考示例文档“透视分析示例.png”调整透视表布局、按示例更改所有字段标题 2分
                    try
                    {
                        // The header row C3 through F3 of the pivot table is compared as text,
                        // which covers both the field layout and the renamed field captions.
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "C3:F3"));
                        sp.setDescription("Excel.xlsx中，应基于数据模型表参考示例文档“透视分析示例.png”调整透视表布局、按示例更改所有字段标题");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表的起始位置不是B3单元格，或者透视表的布局、字段标题与示例文档“透视分析示例.png”不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.6、在Excel.xlsx中，应设置透视表中只显示排除港澳台 3 个地区后的大陆人口 3分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.6",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // Reads the row labels B4:B37. GetPrs.GetCellValue returns a
                                 // JObject of cell entries, and null is handled by adding nothing.
                                 JObject cellValues = GetPrs.GetCellValue(ref doc, "透视分析", "B4:B37");
                                 if (cellValues != null)
                                 {
                                     foreach (KeyValuePair<string, JToken> item in cellValues)
                                     {
                                         // Each label becomes a key set to true. The indexer
                                         // overwrites instead of throwing, so repeated labels
                                         // collapse into one key. Only the set of labels is kept,
                                         // not their order: cells "北京市" and "天津市" give {"北京市":
                                         // true, "天津市": true}.
                                         values[item.Value.ToString()] = true;
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应设置透视表中只显示排除港澳台 3 个地区后的大陆人口");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表中未设置只显示排除港澳台 3 个地区后的大陆人口"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.7、在Excel.xlsx中，应在透视表中显示的各年大陆人口比重是指除港澳台之外每个地区人口占大陆总人口数的比重 3分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.7",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // All three ranges start at row 3, the header row. The header of
                                 // D is used below to tell which year that column holds, and index
                                 // 0 of every list is that header.
                                 JObject regions = GetPrs.GetCellValue(ref doc, "透视分析", "B3:B36");
                                 JObject people2000 = GetPrs.GetCellValue(ref doc, "透视分析", "D3:D36");
                                 JObject people2010 = GetPrs.GetCellValue(ref doc, "透视分析", "F3:F36");
                                 List<string> list_regions = new List<string>();
                                 List<string> list_people2000 = new List<string>();
                                 List<string> list_people2010 = new List<string>();

                                 // Region labels are copied in the order the JObject enumerates
                                 // them. The loop further down pairs lists by position, so the
                                 // i-th region is matched with the i-th entry of each year list.
                                 foreach (KeyValuePair<string, JToken> item in regions)
                                 {
                                    list_regions.Add(item.Value.ToString());
                                 }
                                 // The header is looked up by the key "D3". If it is missing, or
                                 // mentions neither year, both year lists stay empty.
                                 if (people2000["D3"] != null)
                                 {
                                     // When D holds the 2000 figures, D goes into the 2000 list
                                     // and F into the 2010 list as they are.
                                     if (people2000["D3"].ToString().Contains("2000"))
                                     {
                                        foreach (KeyValuePair<string, JToken> item in people2000)
                                        {
                                            list_people2000.Add(item.Value.ToString());
                                        }
                                        foreach (KeyValuePair<string, JToken> item in people2010)
                                        {
                                            list_people2010.Add(item.Value.ToString());
                                        }
                                     }
                                     else if (people2000["D3"].ToString().Contains("2010"))
                                     {
                                         // When D holds the 2010 figures, the columns are swapped
                                         // while copying, so list_people2000 always ends up with
                                         // the 2000 column whichever order the pivot columns were
                                         // placed in.
                                         foreach (KeyValuePair<string, JToken> item in people2000)
                                         {
                                             list_people2010.Add(item.Value.ToString());
                                         }
                                         foreach (KeyValuePair<string, JToken> item in people2010)
                                         {
                                             list_people2000.Add(item.Value.ToString());
                                         }
                                     }
                                 }
                                 // Starting at 1 skips the header row. If the year lists were left
                                 // empty or are shorter than the region list, indexing them
                                 // throws, and the catch below turns that into the 4.7 error
                                 // message.
                                 for (int i = 1; i < list_regions.Count; i++)
                                 {
                                     // Rows whose region label is an empty string are skipped, so
                                     // blank label cells add no key.
                                     if(list_regions[i].Length > 0 && list_people2000[i] != null && list_people2010[i] != null)
                                     {
                                         // The two values are joined as strings, not added. Cells
                                         // "0.5" and "0.6" give "0.50.6" under the region name.
                                         // Both years must therefore match in the same order for a
                                         // region's value to be identical.
                                         values[list_regions[i]] = list_people2000[i] + list_people2010[i];
                                     } 
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应在透视表中显示的各年大陆人口比重是指除港澳台之外每个地区人口占大陆总人口数的比重");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表中显示的2000年大陆人口比重和2010年大陆人口比重的数据不正确"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.8、在Excel.xlsx中，应在透视表中新建度量值名称为人口增长数，且公式为=2010 年人口数-2000 年人口数 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.8",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // Same row 3 to 36 window as 4.7. Column G holds the measure, and
                                 // index 0 of each list is the header row.
                                 JObject regions = GetPrs.GetCellValue(ref doc, "透视分析", "B3:B36");
                                 JObject dataValues = GetPrs.GetCellValue(ref doc, "透视分析", "G3:G36");
                                 List<string> list_regions = new List<string>();
                                 List<string> list_data = new List<string>();

                                 // Region labels and measure values are copied in enumeration
                                 // order so that index i of both lists refers to the same row.
                                 foreach (KeyValuePair<string, JToken> item in regions)
                                 {
                                     list_regions.Add(item.Value.ToString());
                                 }
                                 foreach (KeyValuePair<string, JToken> item in dataValues)
                                 {
                                     list_data.Add(item.Value.ToString());
                                 }
                                 // Index 0, the header, is skipped. A measure column with fewer
                                 // entries than the region column makes list_data[i] throw, which
                                 // the catch records as the 4.8 error.
                                 for (int i = 1; i < list_regions.Count; i++)
                                 {
                                     if (list_regions[i].Length > 0 && list_data[i] != null )
                                     {
                                         // The indexer overwrites, so a repeated region label
                                         // keeps the value from the later row. Each key holds the
                                         // measure text for that region, for example {"北京市": "<G
                                         // value>"}.
                                         values[list_regions[i]] = list_data[i];
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应在透视表中新建度量值名称为人口增长数，且公式为=2010 年人口数-2000 年人口数");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表中未新建度量值“人口增长数”，或者度量值的公式不是“=2010 年人口数-2000 年人口数”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.9、在Excel.xlsx中，应在透视表中新建度量值名称为人口增长率，且公式为=人口增长数÷2000年人口数 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.9",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // Identical to 4.8 except that it reads column H, the growth-rate
                                 // measure.
                                 JObject regions = GetPrs.GetCellValue(ref doc, "透视分析", "B3:B36");
                                 JObject dataValues = GetPrs.GetCellValue(ref doc, "透视分析", "H3:H36");
                                 List<string> list_regions = new List<string>();
                                 List<string> list_data = new List<string>();

                                 foreach (KeyValuePair<string, JToken> item in regions)
                                 {
                                     list_regions.Add(item.Value.ToString());
                                 }
                                 foreach (KeyValuePair<string, JToken> item in dataValues)
                                 {
                                     list_data.Add(item.Value.ToString());
                                 }
                                 // Pairs each non-empty region label, header excluded, with the H
                                 // value at the same position.
                                 for (int i = 1; i < list_regions.Count; i++)
                                 {
                                     if (list_regions[i].Length > 0 && list_data[i] != null)
                                     {
                                         values[list_regions[i]] = list_data[i];
                                     }
                                 }
                                 // The indexer returns null for a missing key, so the removal runs
                                 // only when that region was collected. Its growth rate therefore
                                 // takes no part in the values this lambda returns.
                                 if (values["西藏自治区"] != null)
                                 {
                                     values.Remove("西藏自治区");
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应在透视表中新建度量值名称为人口增长率，且公式为=人口增长数÷2000年人口数");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表中未新建度量值“人口增长率”，或者度量值的公式不是“=人口增长数÷2000年人口数”"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.10、在Excel.xlsx中，应参考示例文档“透视分析示例.png”调整透视表人口增长率列的单元格格式 2分
                    try
                    {
                        // The number format codes of H4:H37 are compared through
                        // CheckCellNumberingFormatCode; no cell values are read.
                        ScorePoint sp = new ScorePoint("4.10",
                             CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "透视分析", "H4:H37"));
                        sp.setDescription("Excel.xlsx中，应参考示例文档“透视分析示例.png”调整透视表人口增长率列的单元格格式");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表人口增长率列的单元格格式未调整"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.11、在Excel.xlsx中，应将透视表按照网页“第六次全国人口普查公报.htm”中所示数据表的地区顺序进行排序 3分
                    try
                    {
                        // B4:B36 is compared as text, cell by cell, so the labels must appear in
                        // the same row order as in the answer, unlike 4.6, which keeps only the
                        // set of labels.
                        ScorePoint sp = new ScorePoint("4.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B4:B36"));
                        sp.setDescription("Excel.xlsx中，应将透视表按照网页“第六次全国人口普查公报.htm”中所示数据表的地区顺序进行排序");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(3);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表中的数据未按照网页“第六次全国人口普查公报.htm”中所示数据表的地区顺序进行排序"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.11异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.12、在Excel.xlsx中，应将有关人口数的数据列格式设置为带千分位的整数 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.12",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                 // The pattern is anchored at both ends. A format code matches
                                 // when it begins with "#,##0" and contains no decimal point.
                                 Regex fmt = new Regex(@"^#,##0[^.]*$");
                                 // Format codes are read for the three figure columns C, E and G,
                                 // rows 4 to 37. Each range is passed as a one-element array.
                                 JObject list_people2000 = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[]{ "C4:C37" });
                                 JObject list_people2010 = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "E4:E37" });
                                 JObject list_increase = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "G4:G37" });
                                 foreach (KeyValuePair<string, JToken> item in list_people2000)
                                 {
                                     // Examples against the pattern: "#,##0" and "#,##0_ " match,
                                     // and so does "#,##0;[Red]-#,##0" because it has no dot;
                                     // "#,##0.00" and "0" do not.
                                     Match rs = fmt.Match(item.Value.ToString());
                                     if(rs.Success)
                                     {
                                         // Any matching code is recorded as plain "#,##0", so the
                                         // different thousands-separator integer formats produce
                                         // the same value. A cell whose code does not match adds
                                         // no key. Add throws if the same key comes back from more
                                         // than one of the three ranges.
                                         values.Add(item.Key, "#,##0");
                                     }
                                 }
                                 foreach (KeyValuePair<string, JToken> item in list_people2010)
                                 {
                                     Match rs = fmt.Match(item.Value.ToString());
                                     if (rs.Success)
                                     {
                                         values.Add(item.Key, "#,##0");
                                     }
                                 }
                                 foreach (KeyValuePair<string, JToken> item in list_increase)
                                 {
                                     Match rs = fmt.Match(item.Value.ToString());
                                     if (rs.Success)
                                     {
                                         values.Add(item.Key, "#,##0");
                                     }
                                 }
                             }));
                        sp.setDescription("Excel.xlsx中，应将有关人口数的数据列格式设置为带千分位的整数");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前透视表的有关人口数列的格式未设置为带千分位的整数"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.12异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 4.13、在Excel.xlsx中，应为数据透视表设置一个样式 2分
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.13",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                                // Only the first pivot table on "透视分析" is read. A null anywhere in
                                // the chain leaves name null, and then no key is added.
                                WorksheetPart wbp = Common.GetWorksheetPart(ref doc, "透视分析");
                                PivotTableStyle pts = wbp?.PivotTableParts?.FirstOrDefault()?.PivotTableDefinition?.PivotTableStyle;
                                string name = pts?.Name?.ToString();
                                if(name!= null)
                                {
                                    // The name PivotStyleLight16 counts as not having set a style,
                                    // so it records false. Any other style name records true;
                                    // "PivotStyleMedium9", for example, gives
                                    // {"pivotTableStyleInfo_name": true}.
                                    if (name.Contains("PivotStyleLight16"))
                                    {
                                        values.Add("pivotTableStyleInfo_name", false);
                                    }
                                    else
                                    {
                                        values.Add("pivotTableStyleInfo_name", true);
                                    }
                                }
                            }));
                        sp.setDescription("Excel.xlsx中，应为数据透视表设置一个样式");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前数据透视表未设置一个样式"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.13异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.1、在Excel.xlsx中，应将“统计指标.xlsx”工作簿中的“统计数据”工作表移动复制到所有工作表的最右侧 2分
                    try
                    {
                        // Only the sheet name is passed; the position test itself is decided
                        // inside CheckSheetPosition from both documents.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "统计数据"));
                        sp.setDescription("Excel.xlsx中，应将“统计指标.xlsx”工作簿中的“统计数据”工作表移动复制到所有工作表的最右侧");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前未将“统计指标.xlsx”工作簿中的“统计数据”工作表移动复制到所有工作表的最右侧"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.2、在Excel.xlsx中，在“统计数据”工作表中，C3单元格的值应与参考答案一致 2分
                    try
                    {
                        // Points 5.2 to 5.11 each compare the text of one cell on "统计数据" with the
                        // answer workbook, worth 2 points apiece. The cells are C3, D3, D4, C5,
                        // D5, C6, D6, D7, D8 and D9.
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C3"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，C3单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前C3单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.3、在Excel.xlsx中，在“统计数据”工作表中，D3单元格的值应与参考答案一致 2分
                    try
                    {
                        // Second of the single-cell checks: D3 of "统计数据", judged as text.
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D3"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D3单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D3单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.4、在Excel.xlsx中，在“统计数据”工作表中，D4单元格的值应与参考答案一致 2分
                    try
                    {
                        // D4 of "统计数据"; like the other single-cell points, it has its own try
                        // block, so a missing sheet only fails this point.
                        ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D4"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D4单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D4单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.5、在Excel.xlsx中，在“统计数据”工作表中，C5单元格的值应与参考答案一致 2分
                    try
                    {
                        // C5 of "统计数据", compared as cell text with the answer.
                        ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C5"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，C5单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前C5单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.6、在Excel.xlsx中，在“统计数据”工作表中，D5单元格的值应与参考答案一致 2分
                    try
                    {
                        // D5 of "统计数据"; its wrong-info template names the cell so the user can see
                        // which value differs.
                        ScorePoint sp = new ScorePoint("5.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D5"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D5单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D5单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.7、在Excel.xlsx中，在“统计数据”工作表中，C6单元格的值应与参考答案一致 2分
                    try
                    {
                        // C6 of "统计数据", the last C-column cell checked.
                        ScorePoint sp = new ScorePoint("5.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C6"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，C6单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前C6单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.8、在Excel.xlsx中，在“统计数据”工作表中，D6单元格的值应与参考答案一致 2分
                    try
                    {
                        // D6 of "统计数据", compared as text.
                        ScorePoint sp = new ScorePoint("5.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D6"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D6单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D6单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.9、在Excel.xlsx中，在“统计数据”工作表中，D7单元格的值应与参考答案一致 2分
                    try
                    {
                        // D7 of "统计数据", compared as text.
                        ScorePoint sp = new ScorePoint("5.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D7"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D7单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D7单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.10、在Excel.xlsx中，在“统计数据”工作表中，D8单元格的值应与参考答案一致 2分
                    try
                    {
                        // D8 of "统计数据"; the id "5.10" is a string, so it sorts and prints as
                        // given.
                        ScorePoint sp = new ScorePoint("5.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D8"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D8单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D8单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.11、在Excel.xlsx中，在“统计数据”工作表中，D9单元格的值应与参考答案一致 2分
                    try
                    {
                        // D9 of "统计数据", the last of the 41 points. The setTotalScore values of all
                        // points add up to 101.
                        ScorePoint sp = new ScorePoint("5.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D9"));
                        sp.setDescription("Excel.xlsx中，在“统计数据”工作表中，D9单元格的值应与参考答案一致");
                        sp.setSolution(" ");//解决方法
                        sp.setTotalScore(2);//该小点分值
                        sp.setWrongInfoTemplet("当前D9单元格的值与参考答案不一致"); //错误信息
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.11异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 关闭文档
                    ((OpenXmlPackage)(answer_doc)).Close();
                    // The answer package is closed only after every point that reads it has run.
                    // The field is then cleared so the instance does not keep a closed package.
                    answer_doc = null;
                }
                ((OpenXmlPackage)(user_doc)).Close();
                // The submission is closed after the answer and cleared. This runs whether or not
                // the answer opened, but only when the submission itself opened.
                user_doc = null;
            }

            #endregion
            #endregion
            #region 拼接返回的json字符串
            // data is added only when at least one point reached result.Add. A run where every
            // point threw, or where no document opened, has no data key.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // OpenDocErrors appears only when OpenDoc reported something for either file.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo collects both the wrong-info strings of the score points and the exception
            // messages, and appears only when there is at least one.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of points that reached result.Add: 41 when none threw, one less
            // for each point that did. It appears under the same condition as data.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score is always present; it is 0 when no document opened or every point threw or
            // scored nothing.
            results.Add("Score", totalScore);
            // Style is always the constant "Table".
            results.Add("Style", "Table");
            #endregion
            // The object is returned as built; Check does not reset the instance fields that fed
            // it.
            return results;
        }
    }
}
