/*
 * Reads settings out of an open spreadsheet package and returns each answer as a flat JObject of
 * string, boolean or flag values. Sheet-level lookups first resolve the worksheet through
 * Common.GetWorksheet and then walk that sheet's data validations, sheet view, first table
 * definition part or drawing part. Workbook-level lookups read defined names, the model extension
 * list or the stylesheet directly from the workbook part. No state is kept between calls: each
 * method builds a fresh object, and most keys are added only when the matching attribute exists. A
 * missing sheet or element leaves the object empty, except in the two table-style lookups, which
 * fall back to "none".
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Office2013.Excel;

using DocumentFormat.OpenXml;

namespace Excel
{
    public partial class GetPrs
    {
        #region 【数据有效性】

        // 获取与指定区域完全匹配的数据有效性的出错提示信息
        public static JObject GetDataValidationWarning(ref SpreadsheetDocument doc, string sheetName, string sqReference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // An unknown sheet and a sheet without any data validation block both fall through to
            // an empty result.
            if (worksheet != null && worksheet.Elements<DataValidations>().Any())
            {

                // Only the first DataValidations element is read, and each of its children is cast
                // to DataValidation in turn.
                var dataValidations = worksheet.Elements<DataValidations>().First().Elements();
                foreach (var dataValidation in dataValidations)
                {
                    DataValidation dataV = (DataValidation)dataValidation;
                    // This is an exact-match lookup: the rule's sqref list text must equal
                    // sqReference character for character. For example, a rule over "A1:A10 C1:C5"
                    // is found by "A1:A10 C1:C5" but not by "A1:A10", nor by the two ranges in the
                    // other order.
                    if (dataV.SequenceOfReferences.ToString() == sqReference)
                    {

                        // Each attribute is copied only when set, so a matched rule with neither
                        // attribute also yields an empty object.
                        if (dataV.ShowErrorMessage != null)
                        {
                            jObject.Add("showErrorMessage", dataV.ShowErrorMessage.ToString());
                        }
                        if (dataV.Error != null)
                        {
                            jObject.Add("Error", dataV.Error.ToString());
                        }

                        // The first matching rule ends the search, so later rules over the same
                        // range are ignored and Add never meets a duplicate key.
                        break;
                    }
                }
            }
            return jObject;
        }


        // 获取覆盖指定区域的数据有效性的出错提示信息
        public static JObject GetDataValidationWarnings(ref SpreadsheetDocument doc, string sheetName, string sqReference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null && worksheet.Elements<DataValidations>().Any())
            {

                var dataValidations = worksheet.Elements<DataValidations>().First().Elements();
                foreach (var dataValidation in dataValidations)
                {
                    DataValidation dataV = (DataValidation)dataValidation;
                    // Instead of string equality, acceptance is delegated to Common.isInRange,
                    // which is passed the rule's sqref text first and the requested area second.
                    // The first rule it accepts supplies the result.
                    if (Common.isInRange(dataV.SequenceOfReferences.ToString(), sqReference))
                    {
                        if (dataV.ShowErrorMessage != null)
                        {
                            jObject.Add("showErrorMessage", dataV.ShowErrorMessage.ToString());
                        }
                        if (dataV.Error != null)
                        {
                            jObject.Add("Error", dataV.Error.ToString());
                        }
                        break;
                    }
                }
            }
            return jObject;
        }
        
        #endregion


        #region 【获取工作表视图】

        // 默认情况下工作簿用网格线进行展示。 工作簿的视图选项标签上的【网格线】按钮取消选择，表明禁用为上下文取消网格线。showGridLines
        // 通过工作表名称来获取
        public static JObject GetSheetViewProperties(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // The sheet must have a SheetViews element, and only its first SheetView is read.
            if (worksheet != null && worksheet.SheetViews != null)
            {
                SheetView sheetView = worksheet.SheetViews.Elements<SheetView>().FirstOrDefault();
                if (sheetView != null)
                {
                    // A present ShowGridLines attribute is written as its string form, while an
                    // absent one is written as the JSON boolean false, so callers may receive
                    // either a string or a boolean under showGridLines.
                    if (sheetView.ShowGridLines != null)
                    {
                        jObject.Add("showGridLines", sheetView.ShowGridLines.ToString());
                    }
                    else
                    {
                        jObject.Add("showGridLines", false);
                    }

                    // Split and pane-state keys appear only when the view has a Pane element, and
                    // each is written as text only when its attribute is present.
                    Pane pane = sheetView.Pane;
                    if (pane != null)
                    {
                        //垂直拆分位置
                        if (pane.VerticalSplit != null)
                        {
                            // The vertical split value is stored under the key "y" and the
                            // horizontal one under "x".
                            jObject.Add("y", pane.VerticalSplit.ToString());
                        }
                        //水平拆分位置
                        if (pane.HorizontalSplit != null)
                        {
                            jObject.Add("x", pane.HorizontalSplit.ToString());
                        }
                        //活动窗格
                        if (pane.ActivePane != null)
                        {
                            jObject.Add("active", pane.ActivePane.ToString());
                        }
                        //窗格状态
                        if (pane.State != null)
                        {
                            jObject.Add("state", pane.State.ToString());
                        }
                    }
                }
            }
            return jObject;
        }
        #endregion

        #region 【获取 定义名称】

        // 获取 定义名称   通过定义的名称得到 定义名称
        public static JObject GetDefinedName(ref SpreadsheetDocument doc, string definedName)
        {
            JObject jObject = new JObject();
            Workbook workbook = doc.WorkbookPart.Workbook;
            if (workbook.DefinedNames != null)
            {
                foreach (DefinedName definedNames in workbook.DefinedNames)
                {
                    // The name comparison is exact and case-sensitive. The result uses the name
                    // itself as key and the formula text as value, e.g. {"Sales":
                    // "Sheet1!$A$1:$A$10"}.
                    if (definedNames.Name.ToString() == definedName)
                    {
                        jObject.Add(definedNames.Name.ToString(), definedNames.InnerText);
                        // Stopping at the first hit means that a name occurring more than once
                        // returns only its first occurrence in document order.
                        break;
                    }
                }
            }
            return jObject;
        }


        // 获取 全部定义名称及其引用
        public static JObject GetDefinedNames(ref SpreadsheetDocument doc)
        {
            JObject jObject = new JObject();
            Workbook workbook = doc.WorkbookPart.Workbook;
            if (workbook.DefinedNames != null)
            {
                foreach (DefinedName definedNames in workbook.DefinedNames)
                {
                    if (definedNames.Name.ToString() != null)
                    {
                        // This uses indexer assignment instead of Add, so a repeated name
                        // overwrites the earlier entry instead of throwing, and the last
                        // occurrence wins.
                        jObject[definedNames.Name.ToString()] = definedNames.InnerText;
                    }
                }
            }
            return jObject;
        }

        // 获取 定义名称   通过定义的单元格区域得到定义的名称
        public static JObject GetDefinedNameByCellZone(ref SpreadsheetDocument doc, string definedCellZone)
        {
            JObject jObject = new JObject();
            Workbook workbook = doc.WorkbookPart.Workbook;
            if (workbook.DefinedNames != null)
            {
                foreach (DefinedName definedNames in workbook.DefinedNames)
                {
                    // This is a reverse lookup by formula text, compared verbatim:
                    // "Sheet1!$A$1:$B$5" does not match "Sheet1!A1:B5" or "'Sheet1'!$A$1:$B$5".
                    if (definedNames.Text.ToString() == definedCellZone)
                    {
                        jObject.Add("definedName", definedNames.Name.ToString());
                        break;
                    }
                }
            }
            return jObject;
        }
        #endregion

        #region 【获取幕后模型名称】
        /// <summary>
        /// 获取幕后模型名称
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="modelTableName"></param>
        /// <returns></returns>
        public static JObject GetModelTableName(ref SpreadsheetDocument doc, string modelTableName)
        {
            JObject jObject = new JObject();
            Workbook workbook = doc.WorkbookPart.Workbook;
            if (workbook!=null)
            {
                // Model tables sit in the workbook's extension list, and Descendants searches
                // every extension in it, not just its direct children.
                WorkbookExtensionList workbookExtensionList=workbook.Elements<WorkbookExtensionList>().FirstOrDefault();
                if (workbookExtensionList!=null)
                {
                    foreach (var item in workbookExtensionList.Descendants<ModelTable>())
                    {
                        // On a name match the key ModelTableName holds the name, and Connection is
                        // added only when the model table has a connection attribute.
                        if (item.Name.ToString() ==modelTableName)
                        {
                            jObject.Add("ModelTableName", item.Name.ToString());
                            if (item.Connection!=null)
                            {
                                jObject.Add("Connection", item.Connection.ToString());
                            }                                                        
                        }
                    }
                }
            }
            return jObject;
        }
        #endregion
        #region 【幕后模型关系】
        /// <summary>
        /// 获取幕后模型关系
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static JObject GetModelRelationship(ref SpreadsheetDocument doc)
        {
            JObject jObject = new JObject();
            Workbook workbook = doc.WorkbookPart.Workbook;
            if (workbook != null)
            {
                WorkbookExtensionList workbookExtensionList = workbook.Elements<WorkbookExtensionList>().FirstOrDefault();
                if (workbookExtensionList != null)
                {
                    // Only the first relationship found in the extension list is reported. Its
                    // source table is written under the key "FormTable".
                    var item = workbookExtensionList.Descendants<ModelRelationship>().FirstOrDefault();
                    if (item!=null)
                    {
                        if (item.FromTable != null)
                        {
                            jObject.Add("FormTable", item.FromTable.ToString());
                        }
                        if (item.FromColumn != null)
                        {
                            jObject.Add("FromColumn", item.FromColumn.ToString());
                        }
                        if (item.ToTable != null)
                        {
                            jObject.Add("ToTable", item.ToTable.ToString());
                        }
                        if (item.ToColumn != null)
                        {
                            jObject.Add("ToColumn", item.ToColumn.ToString());
                        }
                    }
                   
                }
            }
            return jObject;
        }
        #endregion
        #region 【表名称】
        // 获取 表名称  
        public static JObject GetTableName(ref SpreadsheetDocument doc, string sheetName,string reference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Only the sheet's first table part is examined, so a table held in any later
                // table part of the same sheet is never found.
                var tableDefinitionPart = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableDefinitionPart != null && tableDefinitionPart.Table != null)
                {
                    Table table = tableDefinitionPart.Table;
                    // The table's reference must equal the requested range exactly, e.g. "A1:D20".
                    // On a match, both the table name and its reference text are returned.
                    if (table.Reference.ToString() ==reference)
                    {
                        if (table.Name != null)
                        {
                            jObject.Add("tableName", table.Name.ToString());
                        }
                        if (table.Reference != null)
                        {
                            jObject.Add("TableReference", table.Reference.InnerText);
                        }
                    }
                }
            }
            return jObject;
        }
        // 获取 表名称  未指定范围
        public static JObject GetTableNameNoRefer(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                var tableDefinitionPart = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableDefinitionPart != null && tableDefinitionPart.Table != null)
                {
                    // This is the same first-table lookup with no range test, so whatever table
                    // the first part holds is reported.
                    Table table = tableDefinitionPart.Table;
                    if (table.Name!=null)
                    {
                        jObject.Add("tableName", table.Name.ToString());
                    }
                    if (table.Reference != null)
                    {
                        jObject.Add("TableReference", table.Reference.InnerText);
                    }
                }
            }
            return jObject;
        }


        #endregion

        #region【图表超链接】

        /// <summary>
        /// 图表的属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="isName"></param>
        /// <param name="isPorperties"></param>
        /// <returns></returns>
        public static JObject GetChartTableName(ref SpreadsheetDocument doc, string sheetName, bool isName, bool isPorperties)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // The sheet, its drawings part and the part's root drawing must all exist; otherwise
            // the object stays empty.
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing != null)
            {
                DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing worksheetDrawing = worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing;
                // isName and isPorperties are independent, so one call can return the name, the
                // lock flag, both or neither.
                if (isName)
                {
                    // This reads the name from the first non-visual properties element, i.e. the
                    // first drawing object in document order. First throws if the drawing holds
                    // none.
                    var drawing = worksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>().First();
                    jObject.Add("name", drawing.Name.ToString());
                }
                
                if (isPorperties)
                {
                    // LockWithSheet's Value is a bool and is written as a JSON boolean; when the
                    // attribute is absent, the string "none" is written instead. First throws when
                    // no ClientData element exists.
                    var clientData = worksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.ClientData>().First();
                    if (clientData.LockWithSheet!=null)
                    {
                        jObject.Add("LockWithSheet", clientData.LockWithSheet.Value);
                    }
                    else
                    {
                        jObject.Add("LockWithSheet", "none");
                    }
                }
            }
            return jObject;
        }

        /// <summary>
        /// 获取超链接
        /// </summary>
        /// <param name="doc"> 文档</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="isHyperlinkOnClick">超链接</param>
        /// <param name="runText">超链接文字</param>
        /// <returns></returns>
        public static JObject GetChartTableHink(ref SpreadsheetDocument doc, string sheetName, bool isHyperlinkOnClick = false, string runText = null)
        {
            JObject jObject = new JObject();
            Worksheet worksheet =Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing != null)
            {
                OpenXmlElement x = worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing;
                // Only the first drawing object's click hyperlink is inspected, and First throws
                // when the drawing has no such object.
                var drawing = x.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>().First();
                // Both the element's hyperlink and the caller's flag are required, and the
                // target-sheet resolution below runs only inside this branch.
                if (drawing.HyperlinkOnClick != null && isHyperlinkOnClick)
                {
                    jObject.Add("HyperlinkOnClick", true);
                    // 通过 隶属关系 HyperlinkType 链接到 ID
                    string rId = drawing.HyperlinkOnClick.Id;
                    // The hlinkClick id refers to a hyperlink relationship of the drawings part,
                    // so the lookup goes through DrawingsPart rather than the worksheet part.
                    var link = worksheet.WorksheetPart.DrawingsPart.HyperlinkRelationships.Where(c => c.Id == rId).FirstOrDefault();
                    string target = link != null ? link.Uri.OriginalString.TrimStart('#') : "";
                    // Worked example: a link "#'Q1 ''Data'!A1" is trimmed to "'Q1 ''Data'!A1" and
                    // cut before the last "!" to "'Q1 ''Data'". It is then stripped of its outer
                    // quotes and unescaped to "Q1 'Data". A target without "!" is used whole, and
                    // a missing relationship gives an empty target.
                    string targetSheet = target.Contains("!") ? target.Substring(0, target.LastIndexOf('!')).Trim('\'').Replace("''", "'") : target;
                    //通过 HyperlinkType 中的 id 表示的超链接向 Sheet 发起跳转，得到链接到的工作表名
                    var sheet = doc.WorkbookPart.Workbook.Descendants<Sheet>().Where(c => c.Name != null && c.Name.Value == targetSheet).FirstOrDefault();
                    if (sheet != null)
                    {
                        jObject.Add("HyperlinkOnClick_sheet", sheet.Name.ToString());
                    }
                }
                // 得到超链接文字 ，到 run 要不断嵌套才能取值
                var texBody = x.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.TextBody>().FirstOrDefault();
                if (texBody != null && runText!=null)
                {
                    // A run matches only when its whole text equals runText, so the value returned
                    // is runText itself and acts as a presence check. Text split across several
                    // runs is not found.
                    var run = texBody.Descendants<DocumentFormat.OpenXml.Drawing.Run>().Where(r => r.InnerText == runText).FirstOrDefault();
                    if (run != null)
                    {
                        jObject.Add("HyperlinkOnClick_text", run.InnerText);
                    }
                }
            }
            return jObject;
        }
        /// <summary>
        /// 获取工作表中所有的超链接
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">工作表名</param>
        /// <param name="isHyperlinkOnClick">超链接</param>
        /// <returns></returns>
        public static JObject GetChartTableHinks(ref SpreadsheetDocument doc, string sheetName, bool isHyperlinkOnClick = false)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
            {   
                var drawing = worksheet.WorksheetPart.DrawingsPart;
                if (drawing.WorksheetDrawing != null)
                {
                    DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing WorksheetDrawing = worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing;

                    // Every shape in the drawing is examined, and the i-th shape is paired with
                    // the i-th index.
                    for (int i = 0; i < WorksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>().Count(); i++)
                    {
                        var HyperlinkOnClick = WorksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>().ElementAt(i);
                        if (HyperlinkOnClick.HyperlinkOnClick != null && isHyperlinkOnClick)
                        {
                            string rId = HyperlinkOnClick.HyperlinkOnClick.Id;
                            // 返回 json 的格式
                            jObject.Add(string.Format("HyperlinkOnClick{0}", i), true);
                            //通过 关系key 获取链接
                            HyperlinkRelationship hyperlink = drawing.HyperlinkRelationships.Where(c => c.Id.ToString() == rId).FirstOrDefault();
                            if (hyperlink != null)
                            {
                                // The relationship's Uri is written as text, e.g. an internal
                                // "#Sheet2!A1" or an external address.
                                jObject.Add(string.Format("linkID:{0}", i), hyperlink.Uri.ToString());
                            }

                            var workbook = doc.WorkbookPart.Workbook;

                        }
                    }
                }
            }
            return jObject;
        }


        #endregion

        #region 【表格样式】
        // 获取 表格样式 通过工作簿中的默认表格样式获取
        public static JObject GetTableStyle(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                //通过工作簿样式表中的默认样式获取值
                var stylesPart = doc.WorkbookPart.WorkbookStylesPart;
                // Each step guards against a missing styles part or stylesheet, leaving
                // tableStyles null instead of throwing.
                var tableStyles = stylesPart != null && stylesPart.Stylesheet != null ? stylesPart.Stylesheet.TableStyles : null;
                if (tableStyles!=null && tableStyles.DefaultTableStyle != null)
                {
                    // The value comes from the workbook-wide default table style in the
                    // stylesheet; the sheet only has to exist.
                    jObject.Add("tableStyles", tableStyles.DefaultTableStyle.ToString());
                }
            }
            // HasValues is false both when the sheet is missing and when no default style is set,
            // so either case yields {"tableStyles": "none"}.
            if (!jObject.HasValues)
            {
                jObject.Add("tableStyles", "none");
            }

            return jObject;
        }

        //表格属性
        // 获取 表格样式 通过定义的区域获取
        public static JObject GetTableStyleName(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // 通过引用获取
                var tableStyle = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableStyle != null)
                {
                    Table table = tableStyle.Table;
                    // Contains is a substring test: a request for "A1" matches a table at "A1:C5",
                    // and "A1:C5" also matches "A1:C50".
                    if (table!=null && table.Reference != null && table.Reference.ToString().Contains(reference))
                    {
                        if (table.TableStyleInfo != null && table.TableStyleInfo.Name!=null)
                        {
                            jObject.Add("name", table.TableStyleInfo.Name.ToString());
                        }
                    }
                }
            }
            // Any miss, from a missing sheet to missing style info, yields {"name": "none"}.
            if (!jObject.HasValues)
            {
                jObject.Add("name", "none");
            }
            return jObject;
        }


        // 获取 表格样式 镶边行 showRowStripes
        public static JObject GetTableRowStripes(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // 通过引用获取
                var tableStyle = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableStyle != null)
                {
                    Table table = tableStyle.Table;
                    // Unlike the style-name lookup, this needs the reference to be exactly equal,
                    // and it adds no "none" fallback, so a miss returns an empty object.
                    if (table != null && table.Reference != null && table.Reference.ToString().Equals(reference))
                    {
                        if (table.TableStyleInfo != null && table.TableStyleInfo.ShowRowStripes != null)
                        {
                            // showRowStripes is written in its string form, and only when the
                            // attribute is set on the table's style info.
                            jObject.Add("showRowStripes", table.TableStyleInfo.ShowRowStripes.ToString());
                        }
                    }
                }
            }
            return jObject;
        }
        #endregion

    }
}
