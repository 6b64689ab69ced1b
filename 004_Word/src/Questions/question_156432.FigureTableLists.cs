/*
 * Each check finds a contents heading paragraph through Common.GetParagraph and steps forward over
 * blank sibling paragraphs to the first paragraph with visible text. It then writes a bool to
 * values["result"] from what that paragraph holds. Depending on the check, it looks for the
 * field-instruction words HYPERLINK, TOC or PAGEREF in its InnerText, or for any TabChar. The
 * checks cover the general contents, the figure list (图目录) and the table list (表目录). The checks
 * share no state, so they can be called in any order.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

using Word.Questions;
using System.Text.RegularExpressions;

namespace Word.Questions
{
	/// <summary>
	///【图注】目录根据图注更新；
	/// </summary>
	partial class question_156432
	{
		private sealed partial class ContentsListChecks
		{
			/// <summary>
			///是否设置超链接_目录
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckContentsHyperlink(ref WordprocessingDocument doc, ref JObject values)
			{
				// The general contents check uses Text mode with "目录", while every list check
				// below uses an anchored regex, so the two lookups may match different headings.
				Paragraph para = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
				while (para != null)
				{
					// The heading itself is never tested, because the loop advances at least once
					// before any check. NextElement<Paragraph> moves to the next sibling paragraph
					// and passes over sibling tables or other non-paragraph elements.
					para = para?.NextElement<Paragraph>();
					// Paragraphs that hold only whitespace trim to length zero and are skipped.
					// For example, a heading followed by two empty paragraphs and then an entry
					// stops on the entry after three steps.
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				// If the heading is missing or no non-blank paragraph follows it, the result is
				// false. Contains is case-sensitive, so a lowercase "hyperlink" instruction would
				// not match.
				values["result"] = para != null && para.InnerText.Contains("HYPERLINK");
			}

			/// <summary>
			///是否设置域标识_目录域
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckFigureListTocField(ref WordprocessingDocument doc, ref JObject values)
			{
				// The pattern ^图目录\z only matches a paragraph whose whole text is exactly 图目录. Any
				// extra text, or a trailing newline, makes the lookup fail and the result false.
				Paragraph para = Common.GetParagraph(ref doc, @"^图目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				// Only the first non-blank paragraph is searched, so "TOC" must appear there for
				// the result to be true.
				values["result"] = para != null && para.InnerText.Contains("TOC");
			}

			/// <summary>
			///是否设置域标识_页码域
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckFigureListPageRef(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^图目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				values["result"] = para != null && para.InnerText.Contains("PAGEREF");
			}

			/// <summary>
			///是否设置制表符
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckFigureListTab(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^图目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				// Unlike the text checks, this one looks for a TabChar element anywhere inside the
				// paragraph, not for instruction text.
				values["result"] = para != null && para.Descendants<TabChar>().Any();
			}

			/// <summary>
			///是否设置超链接
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckFigureListHyperlink(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^图目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				values["result"] = para != null && para.InnerText.Contains("HYPERLINK");
			}

			/// <summary>
			///是否设置域标识_目录域
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckTableListTocField(ref WordprocessingDocument doc, ref JObject values)
			{
				// This is the same walk as the figure-list checks, but it is anchored on a
				// paragraph whose whole text is 表目录.
				Paragraph para = Common.GetParagraph(ref doc, @"^表目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				values["result"] = para != null && para.InnerText.Contains("TOC");
			}

			/// <summary>
			///是否设置域标识_页码域
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckTableListPageRef(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^表目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				values["result"] = para != null && para.InnerText.Contains("PAGEREF");
			}

			/// <summary>
			///是否设置制表符
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckTableListTab(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^表目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				// A tab in any later list entry does not count; only the first non-blank paragraph
				// is examined.
				values["result"] = para != null && para.Descendants<TabChar>().Any();
			}

			/// <summary>
			///是否设置超链接
			/// </summary>
			/// <param name="doc">文档对象</param>
			/// <param name="values">检测时可能需要的配置信息</param>
			internal void CheckTableListHyperlink(ref WordprocessingDocument doc, ref JObject values)
			{
				Paragraph para = Common.GetParagraph(ref doc, @"^表目录\z", 1, Common.MatchMode.Regex);
				while (para != null)
				{
					para = para?.NextElement<Paragraph>();
					if (para == null || para.InnerText.Trim().Length > 0)
						break;
				}
				// The result is false when 表目录 is absent, when only blank paragraphs follow it, or
				// when HYPERLINK is missing from the first entry's text.
				values["result"] = para != null && para.InnerText.Contains("HYPERLINK");
			}
		}
	}
}
