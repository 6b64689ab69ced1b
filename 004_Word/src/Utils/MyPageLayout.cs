/*
 * Reads page size, margins and column settings from a section-properties element. The twip values
 * of pgSz and pgMar are converted to centimetres, rounded to two places. Each property finds the
 * first matching descendant by local name through the base class, so a missing element or
 * attribute falls through to the base class's empty-string result.
 */
using System;

using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Utils
{
    //只读 SectionProperties
    public class MyPageLayout : MyOpenXmlElement
    {
        public MyPageLayout(SectionProperties sectPr) : base(sectPr)
        {
        }

        /// <summary>
        /// 页宽(厘米)
        /// </summary>
        public double PageWidth
        {
            get
            {
                // Twips are 1/1440 inch, so a width of 11906 gives 11906 / 1440 × 2.54 ≈ 21.0009,
                // which rounds to 21.0 cm.
                return Math.Round(Common.String2Double(this.Element("pgSz").Value("w")) / 1440.0 * 2.54,2);
            }
        }

        /// <summary>
        /// 页高(厘米)
        /// </summary>
        public double PageHeight
        {
            get
            {
                return Math.Round(Common.String2Double(this.Element("pgSz").Value("h")) / 1440.0 * 2.54,2);
            }
        }

        /// <summary>
        /// 左页边距(厘米)
        /// </summary>
        public double PageMarginLeft
        {
            get
            {
                // Uses the same conversion as the page size; for example, left 1134 gives 1134 /
                // 1440 × 2.54 ≈ 2.00025, which rounds to 2.0 cm.
                return Math.Round(Common.String2Double(this.Element("pgMar").Value("left")) / 1440.0 * 2.54, 2);
            }
        }

        /// <summary>
        /// 右页边距(厘米)
        /// </summary>
        public double PageMarginRight
        {
            get
            {
                return Math.Round(Common.String2Double(this.Element("pgMar").Value("right")) / 1440.0 * 2.54, 2);
            }
        }

        /// <summary>
        /// 上页边距(厘米)
        /// </summary>
        public double PageMarginTop
        {
            get
            {
                return Math.Round(Common.String2Double(this.Element("pgMar").Value("top")) / 1440.0 * 2.54, 2);
            }
        }

        /// <summary>
        /// 下页边距(厘米)
        /// </summary>
        public double PageMarginBottom
        {
            get
            {
                return Math.Round(Common.String2Double(this.Element("pgMar").Value("bottom")) / 1440.0 * 2.54, 2);
            }
        }

        /// <summary>
        /// 分栏是否等宽
        /// </summary>
        public bool ColumnsEqualWidth
        {
            get
            {
                // Only an explicit "0" counts as unequal. A missing cols element or equalWidth
                // attribute yields an empty string and therefore reads as equal width.
                return this.Element("cols").Value("equalWidth") != "0";
            }
        }

        /// <summary>
        /// 分栏数目
        /// </summary>
        public int ColumnsNumber
        {
            get
            {
                int num;
                // Falls back to one column when cols or its num attribute is absent or is not an
                // integer.
                return int.TryParse(this.Element("cols").Value("num"), out num) ? num : 1;
            }
        }


    }
}
