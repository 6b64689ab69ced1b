/*
 * Wraps a word-processing table, giving its width and summed row heights in centimetres and access
 * to one cell by row and column.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace Word.Utils
{
    //只读 Table
    public class MyTable : MyOpenXmlElement
    {
        public MyTable(Table table) : base(table)
        {
        }

        public double Width
        {
            get
            {
                // Treats tblW's w as twentieths of a point, divides by 20 to get points, then
                // converts to centimetres at two places.
                return Common.Point2CM((Common.String2Double(Element("tblW").Value("w"))) / 20.0,2);
            }
        }

        public double Height
        {
            get
            {
                double height = 0.0;
                // Rows without a trHeight add nothing, and rows of nested tables are included
                // because the search covers all descendants. For example, two rows of 567 sum to
                // 1134, and 1134 / 20 gives 56.7 pt before conversion.
                foreach(var trHeight in Elements("trHeight"))
                {
                    height += Common.String2Double(trHeight.Value("val"));
                }
                return Common.Point2CM(height/20.0, 2);
            }
        }

        public MyTableCell cell(int row,int column)
        {
            if (element_ == null)
            {
                return new MyTableCell(null);
            }
            // Uses direct children only, so rows and cells of nested tables are not counted. A
            // missing row or cell gives a cell wrapper around null.
            var rows = element_.Elements<TableRow>();
            var t_row = Common.ElementAt(ref rows,row);
            if (t_row == null)
            {
                return new MyTableCell(null);
            }
            var cells = t_row.Elements<TableCell>();
            return new MyTableCell(Common.ElementAt(ref cells, column));
        }
    }
}
