namespace Pelbelio.Doc
{
    /// <summary>
    /// 文档网格样式
    /// </summary>
    public enum DocGridType
    {
        /// <summary>
        /// 无网格
        /// </summary>
        None,
        /// <summary>
        /// 文字对齐网格
        /// </summary>
        Lines,
        /// <summary>
        /// 文字对齐字符网格
        /// </summary>
        LinesAndChars,
        /// <summary>
        /// 只与字符网格对齐
        /// </summary>
        SnapToChars
    }
}
