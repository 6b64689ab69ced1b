namespace Pelbelio.Doc
{
    /// <summary>
    /// 文档对象类型
    /// </summary>
    public enum DocumentObjectType
    {
        /// <summary>
        /// 无效类型
        /// </summary>
        Invalid = -1,
        /// <summary>
        /// 段落
        /// </summary>
        Paragraph = 0,
        /// <summary>
        /// 表格
        /// </summary>
        Table = 1,
        /// <summary>
        /// 节
        /// </summary>
        Section = 2,
        /// <summary>
        /// 区域
        /// </summary>
        TextRange = 3,
    }
}
