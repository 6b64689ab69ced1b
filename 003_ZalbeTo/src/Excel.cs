using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalbeTo
{
    /// <summary>
    /// Grades one or more workbook files against JSON rules, in the same way as Ppt grades
    /// presentations. The score and the error list build up over every Calc call on the same
    /// instance.
    /// </summary>
    class Excel
    {
        /// <summary>
        /// Sum of the points from passed rules, across all files graded by this instance.
        /// </summary>
        float totalScore;
        /// <summary>
        /// Points for the rule now being checked. DispatchCalc sets it and DealResult resets it to
        /// zero.
        /// </summary>
        float curScore;
        /// <summary>
        /// Message for the rule now being checked, added to wrongInfo only when the rule fails and
        /// the message is not empty.
        /// </summary>
        string curWrong = "";
        /// <summary>
        /// The file being graded. OpenFile sets it, and Calc closes it and sets it to null after
        /// that file's rules have run.
        /// </summary>
        SpreadsheetDocument doc;
        /// <summary>
        /// Error messages in the order they were produced.
        /// </summary>
        List<string> wrongInfo = new List<string>();

        public float GetScore()
        {
            return totalScore;
        }

        public List<string> GetWrongInfo()
        {
            return wrongInfo;
        }

        /// <summary>
        /// 开始根据规则 对文件进行打分
        /// </summary>
        public void Calc(string rules, string rootPath)
        {
            // rules is a JSON array of objects shaped like { "file": ..., "rules": [ ... ] }. A
            // file entry missing either key is skipped with no message.
            JArray arr = (JArray)JsonConvert.DeserializeObject(rules);
            foreach (JToken file in arr)
            {
                JObject fileObj = (JObject)file;
                if (fileObj["file"] != null && fileObj["rules"] != null)
                {
                    string filename = fileObj["file"].ToString();
                    if (this.OpenFile(filename, rootPath))
                    {
                        foreach (JToken item in (JArray)fileObj["rules"])
                        {
                            JObject r = (JObject)item;
                            try
                            {
                                this.DispatchCalc(r);
                            }
                            catch (Exception e)
                            {
                                wrongInfo.Add(r["wrongInfo"] + "(该评分点异常: " + e.Message + ")");
                            }
                        }
                        if (doc != null)
                        {
                            try
                            {
                                doc.Close();
                                doc = null;
                            }
                            catch
                            {
                                wrongInfo.Add("关闭文件失败！请重启软件！");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private bool OpenFile(string filename, string rootPath)
        {
            // rootPath is joined by plain string concatenation, so it must end with a separator.
            filename = rootPath + filename;
            if (!File.Exists(filename))
            {
                wrongInfo.Add("文件“" + filename + "”不存在；");
                return false;
            }
            FileInfo fileInfo = new FileInfo(filename);
            if (fileInfo.Length == 0)
            {
                wrongInfo.Add("文件“" + filename + "”内容为空；");
                return false;
            }
            try
            {
                // Opened read-only, so grading never changes the student's file.
                this.doc = SpreadsheetDocument.Open(filename, false);
            }
            catch (Exception e)
            {
                wrongInfo.Add("文件“" + filename + "”读取失败，请检查文件后重试，错误详情:" + e.Message);
            }
            return this.doc != null;
        }

        /// <summary>
        /// 处理规则返回的结果
        /// </summary>
        private void DealResult(bool result)
        {
            if (result)
            {
                totalScore += curScore;
            }
            else
            {
                if (curWrong != "")
                {
                    wrongInfo.Add(curWrong);
                }
            }
            // 恢复初始值
            curScore = 0;
            curWrong = "";
        }

        /// <summary>
        /// 分发打分规则
        /// </summary>
        private void DispatchCalc(JObject r)
        {
            // Every rule needs "key", "score" and "wrongInfo"; a missing one throws and the rule
            // is reported by Calc. An unknown key neither scores nor reports.
            string key = r["key"].ToString();
            curScore = float.Parse(r["score"].ToString());
            curWrong = r["wrongInfo"].ToString();
            if (key == "cellValue")
            {
                int sheetOrder = int.Parse(r["sheetOrder"].ToString());
                string range = r["range"].ToString();
                string value = r["value"].ToString();
                this.DealResult(this.CheckCellValue(sheetOrder, range, value));
            }
        }

        /// <summary>
        /// 获得指定的工作表，sheetOrder 为工作表（标签）在工作簿中的顺序，从1开始
        /// </summary>
        private Worksheet GetSheet(int sheetOrder)
        {
            IEnumerable<Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>();
            if (sheetOrder < 1 || sheets.Count() < sheetOrder)
            {
                return null;
            }
            WorksheetPart part = doc.WorkbookPart.GetPartById(sheets.ElementAt(sheetOrder - 1).Id) as WorksheetPart;
            return part == null ? null : part.Worksheet;
        }

        /// <summary>
        /// 判断指定工作表中range单元格（如"B3"）的文字是否等于value
        /// </summary>
        private bool CheckCellValue(int sheetOrder, string range, string value)
        {
            Worksheet sheet = this.GetSheet(sheetOrder);
            if (sheet == null)
            {
                return false;
            }
            Cell cell = sheet.Descendants<Cell>().Where(c => c.CellReference != null && c.CellReference.Value == range).FirstOrDefault();
            if (cell == null)
            {
                return false;
            }
            string text;
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
            {
                // A shared string cell holds the index of its text in the shared string table.
                int sharedId = int.Parse(cell.CellValue.InnerText);
                text = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(sharedId).InnerText;
            }
            else if (cell.DataType != null && cell.DataType.Value == CellValues.InlineString)
            {
                text = cell.InlineString == null ? "" : cell.InlineString.InnerText;
            }
            else
            {
                text = cell.CellValue == null ? "" : cell.CellValue.InnerText;
            }
            return text == value;
        }
    }
}
