namespace Pelbelio.Doc.Interface
{
    /// <summary>
    /// Siblings are objects at the same level, and Owner is the document the object belongs to.
    /// </summary>
    public interface IDocumentObject
    {
        /// <summary>
        /// 文档对象所属文档
        /// </summary>
        DocumentObject Owner { get; }

        /// <summary>
        /// 上一个平级对象
        /// </summary>
        IDocumentObject PreviousSibling { get; }

        /// <summary>
        /// 下一个平级对象
        /// </summary>
        IDocumentObject NextSibling { get; }
    }
}
