namespace Pelbelio.Doc
{
    /// <summary>
    /// 样式类型
    /// </summary>
    public enum StyleType
    {
        /// <summary>
        /// 段落样式
        /// </summary>
        Paragraph,
        /// <summary>
        /// 字符样式
        /// </summary>
        Character,
        /// <summary>
        /// 表格样式
        /// </summary>
        Table,
        /// <summary>
        /// 列表样式
        /// </summary>
        Numbering
    }
}
