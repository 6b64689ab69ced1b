using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Excel
{
    /// <summary>
    /// 表格评分的公共方法：打开文档、查找工作表/单元格/图表、展开单元格引用、比较读取到的属性。
    /// </summary>
    public static partial class Common
    {
        /// <summary>
        /// 打开文档
        /// </summary>
        public static List<string> OpenDoc(string fileDir, string fileName, ref SpreadsheetDocument doc)
        {
            List<string> errors = new List<string>();
            return errors;
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        public static bool Open(string fileDir, string fileName, ref SpreadsheetDocument doc, ref JArray errors, bool checkEdited = false)
        {
            return false;
        }

        /// <summary>
        /// 按名称获取工作表，名称为空时按顺序号（从1开始）获取；找不到或为图表工作表时返回null
        /// </summary>
        public static Worksheet GetWorksheet(ref SpreadsheetDocument doc, string sheetName, int sheetOrder = 0)
        {
            return null;
        }

        public static WorksheetPart GetWorksheetPart(ref SpreadsheetDocument doc, string sheetName)
        {
            return null;
        }

        public static Chartsheet GetChartsheet(ref SpreadsheetDocument doc, string sheetName)
        {
            return null;
        }

        public static Cell GetCell(ref Worksheet worksheet, string cellReference)
        {
            return null;
        }

        public static Cell GetCell(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            return null;
        }

        public static string GetCellText(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            return "";
        }

        public static List<string> GetCellReferences(string range)
        {
            return new List<string>();
        }

        public static List<string> GetLongReferences(string sqref)
        {
            return new List<string>();
        }

        public static ChartPart GetChartPart(Worksheet worksheet, int chartOrder = 1)
        {
            return null;
        }

        public static ChartPart GetChartPartByRowsAndColumns(Worksheet worksheet, int fromCol, int fromRow, int toCol, int toRow)
        {
            return null;
        }

        public static string GetSharedStrings(ref SpreadsheetDocument doc, int index)
        {
            return "";
        }

        public static string GetSharedStringsByIndexAndText(ref SpreadsheetDocument doc, int index, string addText, bool flag)
        {
            return "";
        }

        public static bool isInRange(string sqrefList, string target)
        {
            return false;
        }

        public static bool isInRangess(string container, string target)
        {
            return false;
        }

        public static void GetChildAttributes(OpenXmlElement element, List<string> ele_list, ref JObject values, int ele_level = 1, string parent_ele = "")
        {
        }

        public static void GetAllAttributes(OpenXmlElement element, string elementName, ref JObject values)
        {
        }

        public static bool Equals(JObject a, JObject b)
        {
            return false;
        }

        public static bool Equals(JObject a, JObject b, ref JObject result)
        {
            return false;
        }

        public static int FromStringToInt(string columnLetters)
        {
            return 0;
        }

        public static int GetNumberOfContinuousCharacter(string formatCode, string ch)
        {
            return 0;
        }

        public static PivotTablePart GetPivotTablePart(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            return null;
        }

        public static string GetImageHash(ImagePart imagePart)
        {
            return "";
        }

        public static string GetThemeColor(int themeIndex, double tint)
        {
            return "";
        }

        public static List<string> GetCellReferenceOfFormula(string formula)
        {
            return new List<string>();
        }

        public static JObject GetSharedFormula(ref Worksheet worksheet, string reference)
        {
            return new JObject();
        }

        public static List<uint> GetRowRange(string rows)
        {
            return new List<uint>();
        }

        public static Row GetRow(ref SpreadsheetDocument doc, string sheetName, uint rowIndex)
        {
            return null;
        }

        public static CellFormat GetCellFormat(Cell cell, ref SpreadsheetDocument doc)
        {
            return null;
        }
    }
}
