/*
 * Collects facts from a workbook's pivot table anchored at L6, and number formats from a fixed
 * sheet, into a shared JObject of results. Each method finds the same sheet by name through
 * Common.GetWorksheet or asks GetPrs for cell values or format codes, then adds keys to values.
 * The pivot methods scan every pivot table part on that sheet and act on any table whose location
 * reference contains the text L6, so two matching tables would each add their keys. The format
 * methods record a true flag for each cell whose format code contains the grouped two-decimal
 * pattern. The methods share no state except values, and JObject.Add throws on a key that is
 * already present, so no two calls may add the same key.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Excel.Questions
{
    partial class question_143452
    {
        private sealed partial class Checks
        {
            #region 143452

            /// <summary>
            /// Records the summary function of the L6 pivot table's first data field under the key
            /// dataFieldSubTotal.
            /// </summary>
            internal void CollectPivotTableL6SubTotal(ref SpreadsheetDocument doc, ref JObject values)
            {
                var worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
                if (worksheet != null)
                {
                    var worksheetPart = worksheet.WorksheetPart;
                    if (worksheetPart != null)
                    {
                        foreach (var pivotTableReference in worksheetPart.PivotTableParts)
                        {
                            var pivotTable = pivotTableReference.PivotTableDefinition;
                            // The location reference is a range string such as "L6:O10", and
                            // Contains matches on its text.
                            if (pivotTable.Location.Reference.ToString().Contains("L6"))
                            {
                                var dataFields = pivotTable.DataFields;

                                if (dataFields != null && dataFields.Count() >= 0)
                                {
                                    // Only the first data field in document order is read; any
                                    // others are ignored.
                                    var dateFiled = dataFields.Elements<DataField>().ElementAt(0);

                                    if (dateFiled.Subtotal != null)
                                    {
                                        values.Add("dataFieldSubTotal", dateFiled.Subtotal.ToString());
                                    }
                                    else
                                    {
                                        // A data field without a subtotal attribute summarizes by
                                        // sum, which is the spreadsheet format's default, so a
                                        // missing attribute is recorded as Sum.
                                        values.Add("dataFieldSubTotal", "Sum");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Copies every key/value pair that GetPrs returns for cell L6 into values, once for
            /// each matching pivot table.
            /// </summary>
            internal void CollectPivotTableL6CellL6(ref SpreadsheetDocument doc, ref JObject values)
            {
                var worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
                if (worksheet != null)
                {
                    var worksheetPart = worksheet.WorksheetPart;
                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                    {
                        foreach (var pivotTableReference in worksheetPart.PivotTableParts)
                        {
                            var pivotTable = pivotTableReference.PivotTableDefinition;
                            if (pivotTable.Location.Reference.ToString().Contains("L6"))
                            {
                                var dic = GetPrs.GetCellValue(ref doc, "工资数据分析", "L6", true);
                                foreach (var kv in dic)
                                {
                                    // The pairs are added with the keys GetPrs chose, so a key
                                    // already present in values makes this Add throw.
                                    values.Add(kv.Key, kv.Value);
                                }
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Works like the L6 collector but reads L7, the row below the pivot table's anchor.
            /// </summary>
            internal void CollectPivotTableL6CellL7(ref SpreadsheetDocument doc, ref JObject values)
            {
                var worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
                if (worksheet != null)
                {
                    var worksheetPart = worksheet.WorksheetPart;
                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                    {
                        foreach (var pivotTableReference in worksheetPart.PivotTableParts)
                        {
                            var pivotTable = pivotTableReference.PivotTableDefinition;
                            if (pivotTable.Location.Reference.ToString().Contains("L6"))
                            {
                                var dic = GetPrs.GetCellValue(ref doc, "工资数据分析", "L7", true);
                                foreach (var kv in dic)
                                {
                                    values.Add(kv.Key, kv.Value);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Sets N6 to true when any cell value read from N6:M6 equals the expected label text;
            /// otherwise no N6 key is added at all.
            /// </summary>
            internal void CheckPivotTableL6CellN6(ref SpreadsheetDocument doc, ref JObject values)
            {
                var worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
                if (worksheet != null)
                {
                    var worksheetPart = worksheet.WorksheetPart;
                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                    {
                        foreach (var pivotTableReference in worksheetPart.PivotTableParts)
                        {
                            var pivotTable = pivotTableReference.PivotTableDefinition;
                            if (pivotTable.Location.Reference.ToString().Contains("L6"))
                            {

                                var dic = GetPrs.GetCellValue(ref doc, "工资数据分析", "N6:M6", true);
                                foreach (var kv in dic)
                                {
                                    if (kv.Value.ToString() == "工资平均值")
                                    {
                                        values.Add("N6", true);
                                        // Stopping at the first match keeps N6 from being added
                                        // twice when both cells hold the label.
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Adds a true flag, keyed by cell, for each cell in B8:F23 whose number format code
            /// contains #,##0.00; a cell with any other format gets no key, so a missing key means
            /// that cell failed the check.
            /// </summary>
            internal void MarkNumberFormatB8ToF23(ref SpreadsheetDocument doc, ref JObject values)
            {
                JObject allFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "工资数据分析", new string[] { "B8:F23" });

                // Writes the full format map to the console before it is filtered.
                Console.WriteLine(allFormat);
                foreach (var kv in allFormat)
                {
                    // The test uses Contains rather than equality, so a code such as
                    // "#,##0.00_);(#,##0.00)" also passes.
                    if (kv.Value.ToString().Contains("#,##0.00"))
                    {
                        values.Add(kv.Key, true);

                    }
                }

            }

            /// <summary>
            /// Applies the same format test to the single column J7:J86, which gives up to 80
            /// flags.
            /// </summary>
            internal void MarkNumberFormatJ7ToJ86(ref SpreadsheetDocument doc, ref JObject values)
            {

                JObject allFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "工资数据分析", new string[] { "J7:J86" });

                foreach (var kv in allFormat)
                {
                    if (kv.Value.ToString().Contains("#,##0.00"))
                    {
                        values.Add(kv.Key, true);

                    }

                }

            }


            /// <summary>
            /// Applies the same format test to the 3×3 block M8:O10, which gives up to 9 flags.
            /// </summary>
            internal void MarkNumberFormatM8ToO10(ref SpreadsheetDocument doc, ref JObject values)
            {

                JObject allFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "工资数据分析", new string[] { "M8:O10" });

                foreach (var kv in allFormat)
                {
                    if (kv.Value.ToString().Contains("#,##0.00"))
                    {
                        values.Add(kv.Key, true);

                    }

                }

            }

            #endregion
        }
    }
}
