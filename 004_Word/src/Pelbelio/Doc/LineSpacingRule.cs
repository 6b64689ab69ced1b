/*
 * Lists how paragraph line spacing is measured.
 */
namespace Pelbelio.Doc
{
    /// <summary>
    /// 行距规则
    /// </summary>
    public enum LineSpacingRule
    {
        /// <summary>
        /// None is -1, so AtLeast starts at 0.
        /// </summary>
        None = -1,
        AtLeast,
        Exactly,
        Multiple
    }
}
