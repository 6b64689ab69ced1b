using DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc
{
    /// <summary>
    /// 页面多种布局样式
    /// 普通,对称边距,双页
    /// </summary>
    public enum MultiPage
    {
        /// <summary>
        /// 普通
        /// </summary>
        Normal,
        /// <summary>
        /// 对称边距
        /// </summary>
        MirrorMargins,
        /// <summary>
        /// 双页
        /// </summary>
        PrintTwoOnOne
    }
}
