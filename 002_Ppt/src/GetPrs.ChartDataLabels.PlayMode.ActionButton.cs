/*
 * Reads formatting and structure facts from an Open XML presentation and returns each as a
 * Newtonsoft JObject: data-label settings of one chart series, SmartArt layout categories, a
 * matching theme name, slides with transitions, a text search, the number of distinct transition
 * kinds, the show mode and an action button's hyperlink. Each method builds its own result object
 * and shares no state with the others. Parts are located through Common helpers by slide number
 * and, for charts and SmartArt, a bounding box and an order index. When Common returns no part,
 * the method returns without the keys that part would have supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Office2013.PowerPoint;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using Index = DocumentFormat.OpenXml.Drawing.Charts.Index;
using TextProperties = DocumentFormat.OpenXml.Drawing.Charts.TextProperties;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Category = DocumentFormat.OpenXml.Drawing.Diagrams.Category;

namespace Ppt
{
	public partial class GetPrs
	{
		#region 获取图表格式属性
		/// <summary>
		/// 获取图表格式属性
		/// </summary>
		/// <param name="doc">要获取的文档对象</param>
		/// <param name="slideOrder">要获取的图表所在的页（从1开始）</param>
		/// <param name="tlx">要获取的图表上边左侧横坐标</param>
		/// <param name="tly">图表上边左侧纵坐标</param>
		/// <param name="brx">图表右侧下边横坐标</param>
		/// <param name="bry">图表右侧下边纵坐标</param>
		/// <param name="seriesText">要获取的图表的系列名称</param>
		/// <param name="seriesIndex">如某个图表系列没有设置系列名称，则用index来定位</param>
		/// <param name="chartOrder">当前位置有多个图表则取所在的label次序(从0开始)</param>
		public static Newtonsoft.Json.Linq.JObject GetChartDataLabels(ref PresentationDocument doc, int slideOrder,
														  int tlx, int tly, int brx, int bry,
														  int chartOrder, string seriesText, int seriesIndex)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			// The null-conditional chain means that if no chart sits at this slide, box and
			// chartOrder, the method returns an empty object.
			var chartPart = Common.GetChartPart(ref doc, slideOrder, tlx, tly, brx, bry, chartOrder);
			Chart chart = chartPart?.ChartSpace?.Elements<Chart>().FirstOrDefault();
			PlotArea laypot = chart?.PlotArea;
			//存储所有的图表系列
			var seriesList = new List<OpenXmlElement>();
			if (laypot != null)
			{
				// All descendants are walked, and any element whose type name ends in "Series" is
				// kept. This collects bar, line, pie and other series types without naming each
				// one.
				foreach (var item in laypot.Descendants())
				{
					if (item.GetType().ToString().EndsWith("Series"))
					{
						seriesList.Add(item);
					}
				}
			}

			OpenXmlElement Ser = null;
			foreach (var item in seriesList)
			{
				Index idx = item.Elements<Index>().FirstOrDefault();
				DocumentFormat.OpenXml.Drawing.Charts.SeriesText txt = item.Elements<DocumentFormat.OpenXml.Drawing.Charts.SeriesText>().FirstOrDefault();

				// The first series in document order wins. It can match on its c:idx value or on a
				// name containing seriesText. For example, seriesIndex 1 picks the series with idx
				// 1 even if its name differs. An empty seriesText turns name matching off.
				if (idx?.Val.ToString() == seriesIndex.ToString()
					|| (seriesText.Length > 0 && txt != null && txt.InnerText.Contains(seriesText)))
				{
					Ser = item;
					break;
				}
			}
			if (Ser != null)
			{
				DataLabels showVal = Ser.Elements<DataLabels>().FirstOrDefault();
				if (showVal != null)
				{
					Delete delVal = showVal.Elements<Delete>().FirstOrDefault();
					if (delVal != null)
					{
						Common.GetAllAttributes(delVal, delVal.LocalName, ref result);
					}
					else
					{
						// A series label block without a c:delete element is reported as not
						// deleted.
						result.Add("delete_val", "0");
					}
					DataLabelPosition dLblPos = showVal.Elements<DataLabelPosition>().FirstOrDefault();
					if (dLblPos?.Val != null)
					{
						// The indexer is used rather than Add because the per-point label loop
						// below may overwrite this position.
						result["dLblPos_val"] = dLblPos.Val.ToString();
					}
					NumberingFormat numFmt = showVal.Elements<NumberingFormat>().FirstOrDefault();
					if (numFmt != null)
					{
						Common.GetAllAttributes(numFmt, numFmt.LocalName, ref result);
					}

					foreach (var item in showVal.ChildElements)
					{
						// Type names containing ".Show" select the flag elements such as
						// ShowValue, ShowCategoryName, ShowSeriesName, ShowPercent and
						// ShowLegendKey.
						if (item.GetType().ToString().Contains(".Show"))
						{
							Common.GetAllAttributes(item, item.LocalName, ref result);
						}
					}

					// The font size is taken from the first paragraph's default run properties in
					// the label's txPr. DrawingML stores it in hundredths of a point, so 1200
					// means 12 pt.
					DefaultRunProperties drp = showVal.Elements<TextProperties>().FirstOrDefault()?
						.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().FirstOrDefault()?
						.Descendants<DefaultRunProperties>().FirstOrDefault();

					if (drp?.FontSize != null)
					{
						result.Add("sz", drp.FontSize.ToString());
					}

					//有个别的图表的Serie下有多个独立的datalabel，需要逐个判断
					if (showVal.Elements<DataLabel>().Any())
					{
						// Individual per-point labels can change the series result. The position
						// of the last label that has one wins. A Show flag is copied only when it
						// is not "0", so a point with ShowValue 1 turns the value on, while a
						// point with ShowValue 0 does not clear a series-level 1.
						foreach (var item in showVal.Elements<DataLabel>())
						{
							if (item.Elements<DataLabelPosition>().FirstOrDefault()?.Val != null)
							{
								result["dLblPos_val"] = item.Elements<DataLabelPosition>().First().Val.ToString();
							}
							Newtonsoft.Json.Linq.JObject cdictonaryTemp = new Newtonsoft.Json.Linq.JObject();
							foreach (var item2 in item.ChildElements)
							{
								if (item2.GetType().ToString().Contains(".Show"))
								{
									Common.GetAllAttributes(item2, item2.LocalName, ref cdictonaryTemp);
								}
							}
							foreach (var m in cdictonaryTemp)
							{
								if (m.Value.ToString() != "0")
								{
									result[m.Key] = m.Value;
								}
							}
							cdictonaryTemp.RemoveAll();
						}
					}
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// 获取SmartArt图形的样式
		/// </summary>
		public static Newtonsoft.Json.Linq.JObject GetSmartArtLayoutPart(ref PresentationDocument doc, int slideOrder,
														  int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000,
														  int graphicFrameOrder = 1)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();

			// The default box is a full 16:9 slide in EMU: 12192000 by 6858000 EMU is 13.333 by
			// 7.5 inches.
			DiagramLayoutDefinitionPart Ppart = Common.GetSmartArtLayoutPart(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
			if (Ppart != null)
			{
				string info = "";
				// The Type and Priority of every layout category are joined with no separator. A
				// category of type "list" with priority 400 adds "list400". The result is stored
				// under the slide number as the key.
				foreach (var item in Ppart.LayoutDefinition.Descendants<Category>())
				{
					if (item.Type != null)
					{
						info += item.Type.ToString();
					}
					if (item.Priority != null)
					{
						info += item.Priority.ToString();
					}

				}
				result.Add(slideOrder.ToString(), info);
			}
			return result;
		}

		/// <summary>
		/// 获取的设计主题的名称
		/// </summary>
		public static Newtonsoft.Json.Linq.JObject GetThemeNameOfSlideMaster(ref PresentationDocument doc, string themeName)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			foreach (var item in doc.PresentationPart.SlideMasterParts)
			{
				if (item.ThemePart != null)
				{
					var themeP = item.ThemePart;
					if (themeP.Theme != null)
					{
						var theme = themeP.Theme;
						// Contains makes this a substring match; if several masters match, the
						// last one is reported.
						if (theme.Name.ToString().Contains(themeName))
						{
							result["themeName"] = theme.Name.ToString();
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 获取带有切换效果的页面
		/// </summary>
		/// <param name="slideStartNumber">起始页，从1开始</param>
		public static Newtonsoft.Json.Linq.JObject
		GetSlideNumberWithTransition(ref PresentationDocument doc, int slideStartNumber, int slideEndNumber)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			string temp = "";
			// The range is inclusive at both ends. Only a transition element with child content
			// counts, so an empty p:transition is ignored. Matching slide numbers are joined with
			// no separator, so transitions on slides 2 and 5 give "25".
			for (int i = slideStartNumber; i <= slideEndNumber; i++)
			{
				var sl = Common.GetSlidePart(ref doc, i);
				if (sl != null)
				{
					var slide = sl.Slide;
					if (slide.Descendants<Transition>().Any()
						&& slide.Descendants<Transition>().First().HasChildren)
					{
						temp += i.ToString();
					}
				}
			}
			result.Add("slideNumbersWithTransition", temp);
			return result;
		}

		/// <summary>
		/// 获取页面中是否包含对应的文字
		/// </summary>
		public static Newtonsoft.Json.Linq.JObject GetHasTextInSlide(ref PresentationDocument doc,
																	int slideBegin, int slideEnd,
																	string text, bool regularMatch)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			for (int i = slideBegin; i <= slideEnd; i++)
			{
				// The first missing slide ends the search, so slides after it are not checked.
				var slidePart = Common.GetSlidePart(ref doc, i);
				if (slidePart == null)
				{
					break;
				}
				string strText = slidePart.Slide.InnerText;
				if (regularMatch)
				{
					// In regex mode the search text is used as a pattern against the slide's
					// concatenated inner text. Otherwise a plain substring test is used.
					Regex reg = new Regex(text);
					if (!reg.IsMatch(strText))
					{
						continue;
					}
					result[text] = true;
					break;
				}
				else
				{
					if (strText.Contains(text))
					{
						result[text] = true;
						break;
					}
				}
			}
			// The indexer returns null when no slide matched, so the search text becomes the key
			// with value false. A match leaves it true.
			if (result[text] == null)
			{
				result.Add(text, false);
			}
			return result;
		}

		/// <summary>
		/// 获取页面切换效果的种类数
		/// </summary>
		/// <param name="slideStartNumber">起始页，从1开始</param>
		public static Newtonsoft.Json.Linq.JObject GetCountOfTransitionWay(ref PresentationDocument doc,
																	 int slideStartNumber, int slideEndNumber)
		{
			Newtonsoft.Json.Linq.JObject result = new
				Newtonsoft.Json.Linq.JObject();
			int countOfSwitchW = 0;
			List<string> countOfSwitchCategory = new List<string>();
			for (int i = slideStartNumber; i <= slideEndNumber; i++)
			{
				var sl = Common.GetSlidePart(ref doc, i);
				if (sl != null)
				{
					DocumentFormat.OpenXml.Presentation.Slide slide = sl.Slide;
					if (slide.Descendants<Transition>().Any())
					{
						Transition transition = slide.Descendants<Transition>().First();
						if (transition.HasChildren)
						{
							// A transition kind is the class name of the first child, such as
							// "FadeTransition". For a PresetTransition the preset attribute is
							// appended, so two different presets count as two kinds. The counter
							// rises only for new keys, so it equals the list's size.
							string transitionStyle = transition.FirstChild.GetType().FullName.Split('.').Last();
							if (transition.FirstChild.GetType().FullName.Contains("PresetTransition"))
							{
								PresetTransition pt = (PresetTransition)transition.FirstChild;
								if (pt.Preset != null)
								{
									transitionStyle += pt.Preset;
								}
							}
							if (!countOfSwitchCategory.Contains(transitionStyle))
							{
								countOfSwitchCategory.Add(transitionStyle);
								countOfSwitchW++;
							}
						}
					}
				}
			}

			result.Add("countOfSwitchCategory", countOfSwitchW);
			return result;
		}
		/// <summary>
		/// 获取幻灯片的放映方式
		/// </summary>
		public static Newtonsoft.Json.Linq.JObject GetPlayMode(ref PresentationDocument doc)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			var pres = doc.PresentationPart.PresentationPropertiesPart;
			if (pres != null)
			{
				var presPro = pres.PresentationProperties;
				if (presPro.ShowProperties != null)
				{
					ShowProperties showProperties = presPro.ShowProperties;
					// Browse mode is checked before kiosk mode. The value is the full CLR type
					// name, such as "DocumentFormat.OpenXml.Presentation.BrowseSlideMode". If
					// neither element is present, no key is written.
					if (showProperties.Elements<BrowseSlideMode>().Any())
					{
						result.Add("slidePlayMode", showProperties.Elements<BrowseSlideMode>().First().GetType().ToString());
					}
					else if (showProperties.Elements<KioskSlideMode>().Any())
					{
						result.Add("slidePlayMode", showProperties.Elements<KioskSlideMode>().First().GetType().ToString());
					}
				}
			}
			return result;
		}


		/// <summary>
		/// 获取页面中的自定义导航形状信息
		/// </summary>
		/// <param name="slideOrder">slidePart的索引ID</param>
		/// <param name="actionName">形状的名称，比如点击前进会有形状名称为 “前进”或“Forward”</param>
		public static Newtonsoft.Json.Linq.JObject GetActionButtonInSlide(ref PresentationDocument doc, int slideOrder,
																   string actionName)
		{
			Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
			string tempStr = actionName + " ";
			var slidePart = Common.GetSlidePart(ref doc, slideOrder);
			if (slidePart != null)
			{
				Shape actionShape = null;
				// Only top-level Shape elements of the shape tree are searched, not shapes nested
				// in groups. A name containing actionName matches, and the first one in tree order
				// is used.
				var shapeList = from sp in slidePart.Slide.CommonSlideData.ShapeTree.Elements<Shape>()
								where sp.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains(actionName)
								select sp;
				if (shapeList.Any())
				{
					actionShape = shapeList.First();
				}
				if (actionShape != null
					&& actionShape.NonVisualShapeProperties != null
					&& actionShape.NonVisualShapeProperties.NonVisualDrawingProperties != null
					&& actionShape.NonVisualShapeProperties.NonVisualDrawingProperties.HyperlinkOnClick != null)
				{
					HyperlinkOnClick ho = actionShape.NonVisualShapeProperties.NonVisualDrawingProperties.HyperlinkOnClick;
					if (ho.Action != null)
					{
						tempStr += actionShape.NonVisualShapeProperties.NonVisualDrawingProperties.HyperlinkOnClick.Action + " ";
					}
					string hlinkSlideID = "";
					if (ho.Id != null && ho.Id.ToString().Length > 0)
					{
						// The relationship id is resolved against this slide's part, and only a
						// slide target is reported. The last URI segment gives its file name, such
						// as slide3.xml.
						hlinkSlideID = ho.Id.ToString();
						// The relationship id is resolved against this slide's part, and only a
						// slide target is reported; the last URI segment gives its file
						// name, such as slide3.xml.
						SlidePart SPart = slidePart.Parts.FirstOrDefault(p => p.RelationshipId == hlinkSlideID)?.OpenXmlPart as SlidePart;
						if (SPart != null)
						{
							tempStr += SPart.Uri.ToString().Split('/').Last();
						}
					}
				}
			}
			else
			{
				// A missing slide returns an empty object. Otherwise actionInfo is always written,
				// even when no shape matched, and then it holds only the name and a trailing
				// space.
				return result;
			}
			result.Add("actionInfo", tempStr);

			return result;
		}
	}


}
