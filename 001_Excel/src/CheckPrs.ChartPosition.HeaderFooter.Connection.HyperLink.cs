/*
 * Compares one Excel property at a time between a user workbook and a reference workbook and
 * reports the outcome as JSON. Each public method asks GetPrs for the same property from both
 * documents with identical arguments, then walks the reference object key by key. A key is marked
 * true only when the user object has it and its string form matches. Every method returns the same
 * four entries: a fixed property label, the raw user object, the raw reference object and the
 * per-key verdicts. A mode a method does not handle leaves the verdict object empty rather than
 * failing.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;


namespace Excel
{
	public partial class CheckPrs
	{

		/// <summary>
		/// 检验图表分割点
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="chartOrder"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckChartSplitPosition(ref SpreadsheetDocument user_doc, ref  SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// Both reads get the same sheet name and chart order, so the reference object decides
			// which keys are graded.
			JObject user = GetPrs.GetChartSplitPosition(ref user_doc, sheetName, chartOrder);
			JObject reference = GetPrs.GetChartSplitPosition(ref ref_doc, sheetName, chartOrder);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				// Keys come from the reference only, so extra keys in the user object are ignored
				// and a key missing from the user is reported false. Example: reference
				// {"a":2,"b":5} and user {"a":2} give {"a":true,"b":false}.
				foreach (var item in reference)
				{
					// The values are compared by their ToString text, not by JSON type. A number 2
					// and a string "2" therefore match, and nested objects match only if their
					// serialized text is identical.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}

				}
			}
			// The four entries are added whatever the mode, so a caller can always read user,
			// reference and result, even when result is empty.
			result.Add("property", "chartSplitPosition");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}


		/// <summary>
		/// 验证图表位置
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="chartOrder"></param>
		/// <param name="mode"></param>
		/// <param name="minRowId"></param>
		/// <param name="maxRowId"></param>
		/// <param name="minColId"></param>
		/// <param name="maxColId"></param>
		/// <returns></returns>
		public static JObject CheckChartPosition(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal, int minRowId = 0,
			int maxRowId = 99, int minColId = 0, int maxColId = 99)
		{
			JObject result = new JObject();
			// The user and reference positions are read the same way, and the bound arguments
			// below are consulted only in the non-Equal modes.
			JObject user = GetPrs.GetChartPosition(ref user_doc, sheetName, chartOrder);
			JObject reference = GetPrs.GetChartPosition(ref ref_doc, sheetName, chartOrder);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else
					{
						resultCheck.Add(item.Key, false);
					}
				}
			}
			// In this and the following modes, only FromRowId and FromColId are tested against the
			// bound arguments. ToColId and ToRowId pass whenever the user object has them, and any
			// other reference key gets no verdict at all.
			if (mode == CheckMode.IsBigThanOrigin)
			{
				foreach (var item in reference)
				{
					// A key absent from the user object is recorded false before any bound is
					// looked at.
					if (user[item.Key] != null)

					{
						if (item.Key == "FromRowId")
						{
							// int.Parse throws FormatException if the user value is not integer
							// text, so a non-numeric position aborts the whole check instead of
							// recording false. Example: with minRowId 0, a user FromRowId of 0
							// records true and 1 records false.
							if (int.Parse(user[item.Key].ToString()) == minRowId)
								resultCheck.Add(item.Key, true);
							else
								resultCheck.Add(item.Key, false);
						}
						if (item.Key == "FromColId")
						{
							if (int.Parse(user[item.Key].ToString()) == minColId)
								resultCheck.Add(item.Key, true);
							else
								resultCheck.Add(item.Key, false);
						}
						// The end anchors are accepted without comparing them to the reference or
						// to any bound.
						if (item.Key == "ToColId")
						{
							resultCheck.Add(item.Key, true);
						}
						if (item.Key == "ToRowId")
						{
							resultCheck.Add(item.Key, true);
						}

					}
					else
					{
						resultCheck.Add(item.Key, false);
					}
				}
			}
			// This block follows the same shape as the previous one: missing keys are false, the
			// From keys go through int.Parse against a bound, and the To keys pass.
			if (mode == CheckMode.Between)
			{
				foreach (var item in reference)
				{
					if (user[item.Key] != null)
					{
						if (item.Key == "FromRowId")
						{
							if (int.Parse(user[item.Key].ToString()) >= maxRowId)
								resultCheck.Add(item.Key, true);
							else
								resultCheck.Add(item.Key, false);
						}
						if (item.Key == "FromColId")
						{
							if (int.Parse(user[item.Key].ToString()) <= maxColId)
								resultCheck.Add(item.Key, true);
							else
								resultCheck.Add(item.Key, false);
						}
						if (item.Key == "ToColId")
						{
							resultCheck.Add(item.Key, true);
						}
						if (item.Key == "ToRowId")
						{
							resultCheck.Add(item.Key, true);
						}

					}
					else
					{
						resultCheck.Add(item.Key, false);
					}
				}
			}
			// Here FromRowId passes whenever it is present. Only FromColId is parsed and compared.
			if (mode == CheckMode.Greater)
			{
				foreach (var item in reference)
				{
					if (user[item.Key] != null)

					{
						if (item.Key == "FromRowId")
						{

							resultCheck.Add(item.Key, true);
						}
						if (item.Key == "FromColId")
						{
							if (int.Parse(user[item.Key].ToString()) >= maxColId)
								resultCheck.Add(item.Key, true);
							else
								resultCheck.Add(item.Key, false);
						}
						if (item.Key == "ToColId")
						{
							resultCheck.Add(item.Key, true);
						}
						if (item.Key == "ToRowId")
						{
							resultCheck.Add(item.Key, true);
						}

					}
					else
					{
						resultCheck.Add(item.Key, false);
					}
				}
			}

			// The reference object is reported even in modes that never compare against its
			// values. Its role there is only to list the keys that get verdicts.
			result.Add("property", "chartPosition");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}

		/// <summary>
		/// 验证图表标题位置
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="chartOrder"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckChartTitlePosition(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// The title position is read from the chart selected by chartOrder on the named sheet
			// of each document, with no bounds mode.
			JObject user = GetPrs.GetChartTitlePosition(ref user_doc, sheetName, chartOrder);
			JObject reference = GetPrs.GetChartTitlePosition(ref ref_doc, sheetName, chartOrder);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "chartTitlePosition");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证用户自定义属性
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="name"></param>
		/// <param name="isRead"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckCustomDocumentProperty(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string name = null, bool isRead = false, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// name and isRead are forwarded unchanged to both reads, including a null name, so
			// both sides are selected by the same arguments.
			JObject user = GetPrs.GetCustomDocumentProperty(ref user_doc, name, isRead); ;
			JObject reference = GetPrs.GetCustomDocumentProperty(ref ref_doc, name, isRead); ;
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					// Custom property values are compared as text, so a property stored with a
					// different type but the same text still passes.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "customDocumentProperty");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证边距属性（左右上下页眉页脚）
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="isLeft"></param>
		/// <param name="isRight"></param>
		/// <param name="isTop"></param>
		/// <param name="isBottom"></param>
		/// <param name="isHeader"></param>
		/// <param name="isFooter"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckPageMargin(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string sheetName, bool isLeft = true,
				bool isRight = true, bool isTop = true, bool isBottom = true, bool isHeader = true, bool isFooter = true, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// Both reads get the same six flags, so whatever selection they drive applies to the
			// user and reference sides alike.
			JObject user = GetPrs.GetPageMargin( ref user_doc,sheetName, isLeft, isRight, isTop, isBottom, isHeader, isFooter);
			JObject reference = GetPrs.GetPageMargin(ref ref_doc, sheetName, isLeft, isRight, isTop, isBottom, isHeader, isFooter);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{ 
					// Each margin key in the reference is graded independently; one mismatched
					// margin does not affect the verdicts of the others.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "headerFormat");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证chartsheet的页眉
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckHeaderInChartsheet(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string sheetName, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// The header is read from the named chartsheet of each document with no further
			// selector.
			JObject user = GetPrs.GetHeaderInChartsheet(ref user_doc, sheetName);
			JObject reference = GetPrs.GetHeaderInChartsheet(ref ref_doc, sheetName);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{ 
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "footerFormat");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
			

		}

		/// <summary>
		/// 验证页眉（仅包含页眉的头部）
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckHeader(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
		{JObject result = new JObject();
			// Same key-by-key text comparison as the other checks, applied to the header object
			// read from the named sheet.
			JObject user = GetPrs.GetHeader(ref user_doc, sheetName);
			JObject reference = GetPrs.GetHeader(ref ref_doc, sheetName);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					
					// A header key present in the reference but absent in the user is false, not
					// skipped.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "headerFormat");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证页脚（仅包含页脚的脚部）
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckFooter(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string sheetName, CheckMode mode = CheckMode.Equal)
		{JObject result = new JObject();
			// The footer object for the named sheet is read from each document.
			JObject user = GetPrs.GetFooter(ref user_doc, sheetName);
			JObject reference = GetPrs.GetFooter(ref ref_doc, sheetName);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "footerFormat");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		///  验证chartsheet的页脚
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckFooterInChartsheet(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string sheetName, CheckMode mode = CheckMode.Equal)
		{JObject result = new JObject();
			// The footer is read from the named chartsheet of both documents.
			JObject user = GetPrs.GetFooterInChartsheet(ref user_doc, sheetName);
			JObject reference = GetPrs.GetFooterInChartsheet(ref ref_doc, sheetName);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)

				{
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "footerFormat");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
			

		}
		/// <summary>
		/// 验证单元格中的文本
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="text"></param>
		/// <param name="sqref"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckTextInCells(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string sheetName,string text,string sqref, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// text and sqref are passed to both reads unchanged, so the user and reference objects
			// describe the same text over the same range.
			JObject user = GetPrs.GetTextInCells(ref user_doc,sheetName, text, sqref);
			JObject reference = GetPrs.GetTextInCells(ref ref_doc, sheetName, text, sqref);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)

				{
					// The verdict per key is exact text equality, with no trimming or case
					// folding.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}

			result.Add("property", "textInCells");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
			
		}
		/// <summary>
		/// 验证连接属性
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="connectionName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckConnection(ref SpreadsheetDocument user_doc,ref SpreadsheetDocument ref_doc,string connectionName, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// Both documents are looked up by the same connection name.
			JObject user = GetPrs.GetConnection(ref user_doc, connectionName);
			JObject reference = GetPrs.GetConnection(ref ref_doc, connectionName);
			JObject resultCheck = new JObject();
			// This check uses a switch because it supports a second mode, Has. Any other mode
			// leaves the verdicts empty.
			switch (mode)
			{

				case CheckMode.Equal:
					{
						// Equal mode grades the user against the reference exactly like the other
						// checks.
						foreach (var item in reference)
						{
							 

							if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
							{
								resultCheck.Add(item.Key, true);
							}
							else {
								resultCheck.Add(item.Key, false);
							}
						}
					}
					break;
				// Has mode grades the user object alone. The reference is still read and reported,
				// but its values are not consulted.
				case CheckMode.Has:
					{
						// Only the connectionName and deleted keys produce verdicts. Other keys in
						// the user object are skipped.
						foreach (var item in user)
						{
							 
							if (item.Key.ToString() == "connectionName")
							{
								// The name must equal the requested connectionName exactly, using
								// C# ordinal, case-sensitive string equality.
								if (item.Value.ToString() == connectionName)
									resultCheck.Add(item.Key, true);
								else
									resultCheck.Add(item.Key, false);
							}
							if (item.Key.ToString() == "deleted")
							{
								// A JSON boolean true converts to the text "True", so both a
								// boolean true and the string "True" pass.
								if (item.Value.ToString() == "True")
									resultCheck.Add(item.Key, true);
								else
									resultCheck.Add(item.Key, false);
							}

						}

						//若不存在用户返回json
						if (resultCheck["connectionName"] == null)
						{
							// Filling the two keys after the loop means the verdict always holds
							// exactly these two entries, even when the user object is empty.
							// Example: user {"connectionName":"Sales"} with connectionName "Sales"
							// gives {"connectionName":true,"deleted":false}.
							resultCheck.Add("connectionName", false);
						}
						// The null test also prevents a duplicate Add, which would make
						// JObject.Add throw when the loop already recorded this key.
						if (resultCheck["deleted"] == null)
						{
							resultCheck.Add("deleted", false);
						}

					}
					break;
			}
			result.Add("property", "connection");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证超链接内容
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="reference"></param>
		/// <param name="mode"></param>
		/// <param name="isLoaction"></param>
		/// <returns></returns>
		public static JObject CheckHyperLink(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal, Boolean isLoaction = false)
		{
			JObject result = new JObject();
			// isLoaction and the cell reference are forwarded unchanged to both reads.
			JObject user = GetPrs.GetHyperLink(ref user_doc, sheetName, reference, isLoaction);
			// The local is named reference_json because the parameter named reference already
			// holds the cell address. It is still reported under the "reference" key below.
			JObject reference_json = GetPrs.GetHyperLink(ref ref_doc, sheetName, reference, isLoaction);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference_json)
				{
					
					// Hyperlink keys are graded by their text, so a target that differs only in
					// letter case is false.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}
			result.Add("property", "hyperLink");
			result.Add("user", user);
			result.Add("reference", reference_json);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证在线形图表中marker字段中的size
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="chartOrder"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckMarkerOfLineChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// The chart picked by chartOrder on the named sheet is read from each document.
			JObject user = GetPrs.GetMarkerOfLineChart(ref user_doc, sheetName, chartOrder);
			JObject reference = GetPrs.GetMarkerOfLineChart(ref ref_doc, sheetName, chartOrder); ;
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					
					// Each marker key, for example a size, passes only if its text matches the
					// reference's text.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}
			result.Add("property", "MarkerOfLineChart");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证独立图表的标记大小
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		public static JObject CheckMarkerOfLineChartInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal, bool size = true)
		{
			JObject result = new JObject();
			// The size flag is forwarded to both reads, so the user and reference objects are
			// built with the same option.
			JObject user = GetPrs.GetMarkerOfLineChartInChartSheet(ref user_doc, sheetName, size);
			JObject reference = GetPrs.GetMarkerOfLineChartInChartSheet(ref ref_doc, sheetName, size); ;
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					
					// A reference key the user object lacks is reported false.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}
			result.Add("property", "MarkerOfLineChartInChartSheet");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}

		/// <summary>
		/// 验证图表绘制区比例
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="chartOrder"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckChartSpaceExtension(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// The same sheet and chart order select the chart in both documents.
			JObject user = GetPrs.GetChartSpaceExtension(ref user_doc, sheetName,chartOrder);
			JObject reference = GetPrs.GetChartSpaceExtension(ref ref_doc, sheetName, chartOrder); ;
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					 
					// The extension values are compared as text, so numerically equal values
					// written differently, such as 5 and 5.0 held as strings, do not match.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else {
						resultCheck.Add(item.Key, false);
					}
				}
			}
			result.Add("property", "chartSpaceExtension");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
		/// <summary>
		/// 验证迷你图类型
		/// </summary>
		/// <param name="user_doc"></param>
		/// <param name="ref_doc"></param>
		/// <param name="sheetName"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static JObject CheckSparklineGroupType(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
		{
			JObject result = new JObject();
			// The sparkline group data is read from the named sheet of both documents.
			JObject user = GetPrs.GetSparklineGroupType(ref user_doc, sheetName);
			JObject reference = GetPrs.GetSparklineGroupType(ref ref_doc, sheetName);
			JObject resultCheck = new JObject();
			if (mode == CheckMode.Equal)
			{
				foreach (var item in reference)
				{
					
					// A missing or differently typed sparkline group key is reported false, and
					// extra user keys are ignored.
					if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
					{
						resultCheck.Add(item.Key, true);
					}
					else
					{
						resultCheck.Add(item.Key, false);
					}
				}
			}
			// As in every method here, the label is a fixed string and is not derived from the
			// data.
			result.Add("property", "sparklineGroupType");
			result.Add("user", user);
			result.Add("reference", reference);
			result.Add("result", resultCheck);
			return result;
		}
	}
}
