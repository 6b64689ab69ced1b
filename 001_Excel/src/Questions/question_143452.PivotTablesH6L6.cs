/*
 * Reads pivot-table facts from the "工资数据分析" worksheet and records them as properties of a shared
 * JObject. Each method first finds a pivot table on that sheet whose location reference contains
 * "H6" or "L6". Some methods then copy fixed cell ranges through GetPrs.GetCellValue. Others walk
 * the pivot definition and turn field and item indexes into names and captions taken from the
 * pivot cache. All methods append to the same values object, and JObject.Add throws when a key
 * already exists, so methods that write the same key, such as "总计", can't both fill one object.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    partial class question_143452
    {
        /// <summary>
        /// Adds a "总计" flag to values, then the cache names of the column and row fields of the
        /// pivot at H6, then the sorted captions of visible items on its row-area and column-area
        /// fields. When no pivot location contains "H6", only the flag is added.
        /// </summary>
        public void CollectPivotTableH6Fields(ref SpreadsheetDocument doc, ref JObject values)
        {
            var worksheet = Common.GetWorksheetPart(ref doc, "工资数据分析");

            // Scans H6:H88 for a cell whose value text is exactly "总计". The first match stores
            // false and ends the scan.
            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "H6:H88", true))
            {
                if (pair.Value.ToString() == "总计")
                {
                    values.Add("总计", false);
                    break;
                }
            }
            // The JObject indexer returns null for a missing property, so true is stored only when
            // the scan found no match. A stored false is a JValue rather than null, so it stays.
            // For example, a "总计" in H40 gives false, and a range without it gives true.
            if (values["总计"] == null)
            {
                values["总计"] = true;
            }

            PivotTablePart pivot4 = null;
            if (worksheet != null)
            {
                // Takes the first pivot table part whose location reference text contains "H6",
                // such as "H6:J23". Any later match is ignored.
                foreach (var tempPivot in worksheet.PivotTableParts)
                {
                    if (tempPivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                    {
                        pivot4 = tempPivot;
                        break;
                    }
                }
            }
            if (pivot4 != null)
            {
                // Cache fields
                IEnumerable<CacheField> cacheField = null;
                // The cache field list supplies the name for every index read below. Field indexes
                // in the pivot definition are positions in this list.
                if (pivot4.PivotTableCacheDefinitionPart != null && pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                {
                    cacheField = pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                }
                // Column field
                ColumnFields columns = pivot4.PivotTableDefinition.ColumnFields;
                if (columns != null)
                {
                    IEnumerable<Field> columnFields = columns.Elements<Field>();
                    // Column field i becomes key "col" plus i, holding its cache field name. For
                    // example, a first column field with index 3 stores col0 as the name of the
                    // fourth cache field.
                    for (int i = 0; i < columnFields.Count<Field>(); i++)
                    {
                        int newIndex = int.Parse(columnFields.ElementAt<Field>(i).Index.ToString());
                        // A negative index marks the values pseudo-field (x="-2" in the file
                        // format), which has no cache field. It is skipped, and its key number
                        // stays unused.
                        if (newIndex < 0)
                        {
                            continue;
                        }
                        CacheField field = cacheField.ElementAt<CacheField>(newIndex);
                        values.Add("col" + i.ToString(), field.Name.ToString());
                    }
                }
                else
                {
                    // When the pivot has no column fields, col0 is set to "none", so the key
                    // exists in both cases.
                    values.Add("col0", "none");
                }
                // Row field
                RowFields rows = pivot4.PivotTableDefinition.RowFields;
                // Row fields follow the same scheme with keys row0, row1 and so on. No row key is
                // written when the pivot has no row fields.
                if (rows != null)
                {
                    IEnumerable<Field> rowFields = rows.Elements<Field>();
                    for (int j = 0; j < rowFields.Count<Field>(); j++)
                    {
                        int newIndex = int.Parse(rowFields.ElementAt<Field>(j).Index.ToString());
                        if (newIndex < 0)
                        {
                            continue;
                        }
                        CacheField field = cacheField.ElementAt<CacheField>(newIndex);
                        values.Add("row" + j.ToString(), field.Name.ToString());
                    }
                }
                // Pivot fields
                PivotFields fields = pivot4.PivotTableDefinition.PivotFields;
                if (fields != null)
                {
                    IEnumerable<PivotField> pivotFields = fields.Elements<PivotField>();
                    if (pivotFields != null)
                    {
                        // Pivot fields and cache fields are parallel lists in the file format, so
                        // position i names the same field in both. That is why the item lookup
                        // below reads cacheField at i.
                        for (int i = 0; i < pivotFields.Count<PivotField>(); i++)
                        {
                            PivotField pivtField = pivotFields.ElementAt<PivotField>(i);
                            // Axis.ToString yields the attribute text, so this picks fields placed
                            // in the row area.
                            if (pivtField.Axis != null && pivtField.Axis.ToString() == "axisRow")
                            {
                                // Items in the field
                                IEnumerable<Item> items = pivtField.Items.Elements<Item>();
                                ArrayList strList = new ArrayList();
                                foreach (Item item in items)
                                {
                                    // Ignore Default items
                                    if (item.Hidden == null && item.Index != null)
                                    {
                                        // Items marked hidden are skipped. Subtotal and
                                        // grand-total items carry no x index, so only visible data
                                        // items reach this point.
                                        int index = int.Parse(item.Index.ToString());
                                        Console.WriteLine(index);
                                        // Item.Index points into the cache field's shared items.
                                        // For example, x=2 reads the third shared item of cache
                                        // field i.
                                        StringItem m_item = cacheField.ElementAt<CacheField>(i).SharedItems.ElementAt(index) as StringItem;
                                        // ElementAt counts every child of the shared items, and
                                        // the as-cast leaves numeric, date or blank entries as
                                        // null. As a result, only string captions are kept.
                                        if (m_item != null && m_item.Val != null)
                                        {
                                            strList.Add(m_item.Val.ToString());
                                        }
                                    }
                                }
                                // ArrayList.Sort uses the default comparer, so captions are stored
                                // in sorted string order rather than pivot order.
                                strList.Sort();
                                int strIndex = 0;
                                foreach (object str in strList)
                                {
                                    // The key is the sorted position followed by the pivot field
                                    // position. For example, captions "A" and "B" of pivot field 2
                                    // give keys "02" and "12".
                                    values.Add(strIndex.ToString() + i.ToString(), str.ToString());
                                    strIndex++;
                                }
                            }
                        }
                    }
                    if (fields != null && pivotFields != null)
                    {
                        // A second pass over the same pivot fields collects column-area captions
                        // with the same filtering and sorting.
                        for (int i = 0; i < pivotFields.Count<PivotField>(); i++)
                        {
                            PivotField pivtField = pivotFields.ElementAt<PivotField>(i);
                            if (pivtField.Axis != null && pivtField.Axis.ToString() == "axisCol")
                            {
                                // Items in the field
                                IEnumerable<Item> items = pivtField.Items.Elements<Item>();
                                ArrayList strList = new ArrayList();
                                foreach (Item item in items)
                                {
                                    // Ignore Default items
                                    if (item.Hidden == null && item.Index != null)
                                    {
                                        int index = int.Parse(item.Index.ToString());
                                        Console.WriteLine(index);
                                        StringItem m_item = cacheField.ElementAt<CacheField>(i).SharedItems.ElementAt(index) as StringItem;
                                        if (m_item != null && m_item.Val != null)
                                        {
                                            strList.Add(m_item.Val.ToString());
                                        }
                                    }
                                }
                                strList.Sort();
                                int strIndex = 0;
                                foreach (object str in strList)
                                {
                                    // Column-area keys add a "col" prefix to the same scheme, so
                                    // the first sorted caption of pivot field 4 is stored as
                                    // "col04".
                                    values.Add("col" + strIndex.ToString() + i.ToString(), str.ToString());
                                    strIndex++;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the values of I7:I22 into values once for each pivot on the sheet whose location
        /// contains "H6". Each pair returned by GetPrs.GetCellValue provides both the key and the
        /// value.
        /// </summary>
        public void CollectPivotTableH6Rows(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "I7:I22", true))
                            {
                                values.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the aggregate function of the first data field of the pivot at H6 under the key
        /// "dataFieldSubTotal".
        /// </summary>
        public void CollectPivotTableH6SubTotal(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        PivotTableDefinition pivotTableDefinition = pivot.PivotTableDefinition;
                        if (pivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            // Data fields
                            DataFields columns = pivotTableDefinition.DataFields;
                            if (columns != null && columns.Count() >= 0)
                            {
                                // Only the first data field is read. Any further data fields are
                                // not looked at.
                                DataField column = columns.Elements<DataField>().ElementAt<DataField>(0);
                                // The subtotal attribute is optional in the file format and
                                // defaults to sum, so a missing attribute is recorded as "Sum". A
                                // present attribute is stored as its attribute text, for example
                                // "average".
                                if (column.Subtotal != null)
                                {
                                    values.Add("dataFieldSubTotal", column.Subtotal.ToString());
                                }
                                else
                                {
                                    values.Add("dataFieldSubTotal", "Sum");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies cell H4 into values when a pivot at H6 exists. The stored cell value is read
        /// rather than the pivot definition.
        /// </summary>
        public void CollectPivotTableH6CellH4(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "H4", true))
                            {
                                values.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies cell H6, the top-left cell of the pivot area, when a pivot located there exists.
        /// </summary>
        public void CollectPivotTableH6CellH6(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "H6", true))
                            {
                                values.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies cell I6 under the same condition as the other single-cell methods: a pivot whose
        /// location contains "H6".
        /// </summary>
        public void CollectPivotTableH6CellI6(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "I6", true))
                            {
                                values.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies cell J6 when a pivot at H6 exists, once per matching pivot part.
        /// </summary>
        public void CollectPivotTableH6CellJ6(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                {
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
                        {
                            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "J6", true))
                            {
                                values.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For the pivot at L6, records each source range of its cache under a key built from the
        /// sheet attribute text. The value is "true" when the range is one of the accepted ones,
        /// and the raw ref text otherwise.
        /// </summary>
        public void CollectPivotTableL6Source(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "工资数据分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= 1)
                {
                    PivotTablePart pivot = null;
                    if (worksheetPart != null)
                    {
                        foreach (var tempPivot in worksheetPart.PivotTableParts)
                        {
                            if (tempPivot.PivotTableDefinition.Location.Reference.ToString().Contains("L6"))
                            {
                                pivot = tempPivot;
                                break;
                            }
                        }
                    }
                    // Nothing is added when no pivot location contains "L6".
                    if (pivot != null)
                    {
                        // The source is expected to be a multiple-consolidation range set. Each
                        // rangeSet element names one sheet and one range; a single worksheet
                        // source is read the same way.
                        foreach (OpenXmlElement rangeset in GetCacheSourceElements(pivot.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheSource))
                        {
                            // The element's XML is split on spaces, so each attribute arrives as
                            // one token such as ref="A1:R17", quotes included. The tests below
                            // compare whole tokens.
                            string[] strArray = rangeset.OuterXml.Split(' ');
                            string refStr = "";
                            string sheetName = "";
                            foreach (string item in strArray)
                            {
                                // A1:R17
                                if (item.Contains("ref="))
                                {
                                    refStr = item;
                                }
                                // Sheet名称
                                if (item.Contains("sheet="))
                                {
                                    sheetName = item;
                                }
                                // This check runs after every token, so the result does not depend
                                // on whether ref or sheet comes first. Once both tokens are seen
                                // for sheet "9月", any of the four listed ranges turns refStr into
                                // "true".
                                if (sheetName == "sheet=\"9月\"")
                                {
                                    if (refStr == "ref=\"A1:R17\"" || refStr == "ref=\"A1:R21\"" || refStr == "ref=\"C1:R21\"" || refStr == "ref=\"C1:R17\"")
                                    {
                                        refStr = "true";
                                    }
                                }
                                // The two 17-row ranges count as true on any sheet. For example,
                                // ref="C1:R21" with sheet="9月" gives true, while the same ref on
                                // another sheet keeps the raw token.
                                if (refStr == "ref=\"A1:R17\"" || refStr == "ref=\"C1:R17\"")
                                {
                                    refStr = "true";
                                }
                            }
                            // The key is the whole sheet token with its quotes, for example
                            // sheet="9月". A second range set naming the same sheet would repeat
                            // the key and make Add throw.
                            values.Add(sheetName, refStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same "总计" flag as the H6 method, checked over N6:S7. It then adds the sorted
        /// captions of the column-area fields of the pivot at L6, keyed by sorted position followed
        /// by field position.
        /// </summary>
        public void CollectPivotTableL6Fields(ref SpreadsheetDocument doc, ref JObject values)
        {
            var worksheet = Common.GetWorksheetPart(ref doc, "工资数据分析");

            foreach (var pair in GetPrs.GetCellValue(ref doc, "工资数据分析", "N6:S7", true))
            {
                if (pair.Value.ToString() == "总计")
                {
                    values.Add("总计", false);
                    break;
                }
            }
            // true means no cell in N6:S7 held "总计". A found match has already stored false, which
            // is not null.
            if (values["总计"] == null)
            {
                values["总计"] = true;
            }

            PivotTablePart pivot4 = null;
            if (worksheet != null)
            {
                foreach (var tempPivot in worksheet.PivotTableParts)
                {
                    // The first pivot part whose location text contains "L6" is used, and any
                    // later one is ignored.
                    if (tempPivot.PivotTableDefinition.Location.Reference.ToString().Contains("L6"))
                    {
                        pivot4 = tempPivot;
                        break;
                    }
                }
            }
            if (pivot4 != null)
            {
                // Cache fields
                IEnumerable<CacheField> cacheField = null;
                if (pivot4.PivotTableCacheDefinitionPart != null && pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                {
                    cacheField = pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                }
                // Column field
                ColumnFields columns = pivot4.PivotTableDefinition.ColumnFields;
                if (columns != null)
                {
                    IEnumerable<Field> columnFields = columns.Elements<Field>();
                    for (int i = 0; i < columnFields.Count<Field>(); i++)
                    {
                        int newIndex = int.Parse(columnFields.ElementAt<Field>(i).Index.ToString());
                        CacheField field = cacheField.ElementAtOrDefault<CacheField>(newIndex);
                    }
                }
                // Row field
                RowFields rows = pivot4.PivotTableDefinition.RowFields;
                if (rows != null)
                {
                    IEnumerable<Field> rowFields = rows.Elements<Field>();
                    for (int j = 0; j < rowFields.Count<Field>(); j++)
                    {
                        int newIndex = int.Parse(rowFields.ElementAt<Field>(j).Index.ToString());
                        CacheField field = cacheField.ElementAtOrDefault<CacheField>(newIndex);
                    }
                }
                // Pivot fields
                PivotFields fields = pivot4.PivotTableDefinition.PivotFields;
                if (fields != null)
                {
                    IEnumerable<PivotField> pivotFields = fields.Elements<PivotField>();
                    if (pivotFields != null)
                    {
                        for (int i = 0; i < pivotFields.Count<PivotField>(); i++)
                        {
                            PivotField pivtField = pivotFields.ElementAt<PivotField>(i);
                            // Only column-area fields add keys here. Row-area fields contribute
                            // nothing to values in this method.
                            if (pivtField.Axis != null && pivtField.Axis.ToString() == "axisCol")
                            {
                                // Items in the field
                                IEnumerable<Item> items = pivtField.Items.Elements<Item>();
                                ArrayList strList = new ArrayList();
                                foreach (Item item in items)
                                {
                                    // Ignore Default items
                                    if (item.Hidden == null && item.Index != null)
                                    {
                                        int index = int.Parse(item.Index.ToString());
                                        Console.WriteLine(index);

                                        CacheField fieldItem = cacheField.ElementAt<CacheField>(i);
                                        // A field whose cache entry has no shared items is passed
                                        // over instead of being indexed.
                                        if (fieldItem != null && fieldItem.SharedItems != null)
                                        {
                                            IEnumerable<StringItem> sharedItems = fieldItem.SharedItems.Elements<StringItem>();
                                            if (sharedItems != null)
                                            {
                                                // ElementAt counts all children of the shared items,
                                                // not only the string ones, so index x lines up with
                                                // the item's position in the cache. Non-string
                                                // entries cast to null and are dropped.
                                                StringItem stringItem = fieldItem.SharedItems.ElementAt(index) as StringItem;
                                                if (stringItem != null && stringItem.Val != null)
                                                {
                                                    strList.Add(stringItem.Val.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                                strList.Sort();
                                int strIndex = 0;
                                foreach (object str in strList)
                                {
                                    // Keys follow the row-area scheme of the H6 method. For
                                    // example, "01" holds the first sorted caption of pivot field
                                    // 1.
                                    values.Add(strIndex.ToString() + i.ToString(), str.ToString());
                                    strIndex++;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the captions of visible items on the column-area fields of the pivot at L6, in
        /// definition order. Keys are "0", "1", "2" and so on, from a counter shared across all
        /// such fields.
        /// </summary>
        public void CollectPivotTableL6ColumnItems(ref SpreadsheetDocument doc, ref JObject values)
        {
            var worksheet = Common.GetWorksheetPart(ref doc, "工资数据分析");

            PivotTablePart pivot4 = null;
            if (worksheet != null)
            {
                foreach (var tempPivot in worksheet.PivotTableParts)
                {
                    if (tempPivot.PivotTableDefinition.Location.Reference.ToString().Contains("L6"))
                    {
                        pivot4 = tempPivot;
                        break;
                    }
                }
            }
            if (pivot4 != null)
            {
                // Cache fields
                IEnumerable<CacheField> cacheField = null;
                if (pivot4.PivotTableCacheDefinitionPart != null && pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                {
                    cacheField = pivot4.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                }
                // Column field
                ColumnFields columns = pivot4.PivotTableDefinition.ColumnFields;
                if (columns != null)
                {
                    IEnumerable<Field> columnFields = columns.Elements<Field>();
                    for (int i = 0; i < columnFields.Count<Field>(); i++)
                    {
                        int newIndex = int.Parse(columnFields.ElementAt<Field>(i).Index.ToString());
                        CacheField field = cacheField.ElementAtOrDefault<CacheField>(newIndex);
                    }
                }
                // Row field
                RowFields rows = pivot4.PivotTableDefinition.RowFields;
                if (rows != null)
                {
                    IEnumerable<Field> rowFields = rows.Elements<Field>();
                    for (int j = 0; j < rowFields.Count<Field>(); j++)
                    {
                        int newIndex = int.Parse(rowFields.ElementAt<Field>(j).Index.ToString());
                        CacheField field = cacheField.ElementAtOrDefault<CacheField>(newIndex);
                    }
                }
                // Pivot fields
                PivotFields fields = pivot4.PivotTableDefinition.PivotFields;
                if (fields != null)
                {
                    IEnumerable<PivotField> pivotFields = fields.Elements<PivotField>();
                    if (pivotFields != null)
                    {
                        // itemCount lives outside the field loop, so a second column-area field
                        // continues numbering where the first stopped. For example, two fields of
                        // three string items each give keys 0 to 5.
                        int itemCount = 0;
                        for (int i = 0; i < pivotFields.Count<PivotField>(); i++)
                        {
                            PivotField pivtField = pivotFields.ElementAt<PivotField>(i);
                            if (pivtField.Axis != null && pivtField.Axis.ToString() == "axisCol")
                            {
                                // Items in the field
                                IEnumerable<Item> items = pivtField.Items.Elements<Item>();
                                foreach (Item item in items)
                                {
                                    // Ignore Default items
                                    if (item.Hidden == null && item.Index != null)
                                    {
                                        // Items without an x index are totals and hidden items are
                                        // filtered out, so only visible data items are looked up.
                                        int index = int.Parse(item.Index.ToString());
                                        Console.WriteLine(index);

                                        CacheField fieldItem = cacheField.ElementAt<CacheField>(i);
                                        if (fieldItem != null && fieldItem.SharedItems != null)
                                        {
                                            IEnumerable<StringItem> sharedItems = fieldItem.SharedItems.Elements<StringItem>();
                                            if (sharedItems != null)
                                            {
                                                StringItem stringItem = fieldItem.SharedItems.ElementAt(index) as StringItem;
                                                if (stringItem != null && stringItem.Val != null)
                                                {
                                                    // Unlike the L6 fields method, nothing is sorted
                                                    // here. The counter advances only when a string
                                                    // caption is stored, so skipped items leave no gaps
                                                    // in the keys.
                                                    values.Add(itemCount.ToString(), stringItem.Val.ToString());
                                                    itemCount++;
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
        }
    }
}
