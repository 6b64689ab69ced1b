/*
 * Wraps a Word table cell so its direct child paragraphs can be fetched by position as MyParagraph
 * objects.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Utils
{
    public class MyTableCell : MyOpenXmlElement
    {
        //构造函数
        public MyTableCell(TableCell cell) :
            base(cell)
        {

        }

        //获取指定段落
        public MyParagraph paragraph(int index)
        {
            List<MyParagraph> list = new List<MyParagraph>();
            // A null cell yields an empty list, and Elements only returns direct children, so
            // paragraphs inside nested tables are skipped.
            foreach (Paragraph paragraph in element_ == null ? new Paragraph[0] : element_.Elements<Paragraph>())
            {
                list.Add(new MyParagraph(paragraph));
            }
            return Common.ElementAt<MyParagraph>(ref list, index);
        }
    }
}
