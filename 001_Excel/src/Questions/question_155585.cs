/*
 * Grades one spreadsheet exercise by checking a user's workbook against an answer workbook in
 * seventeen score points, 1.1 to 4.5. The points cover the sheet 期中考试成绩表: the merged title, the
 * formula columns, alignment, column width, the sheet name, number format, borders, fill and a bar
 * chart. Check opens the user document and then the answer document through Common.Open, which
 * reports failures into openDocErrors, and it runs the score points in order only when both open.
 * Each point builds a ScorePoint from a CheckPrs call and sets its text, maximum and marking mode;
 * it then appends its result to data, adds its user score to totalScore and copies its messages
 * into wrongInfo. These instance fields are shared by every point and are read once more at the
 * end to build the returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;
using Border = DocumentFormat.OpenXml.Spreadsheet.Border;
using Exception = System.Exception;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps per-run state in fields that Check never clears: totalScore, data, openDocErrors,
    /// wrongInfo and results start empty once per instance. A second Check on the same instance
    /// would keep adding to them, and adding "data" or "Score" to results again makes JObject.Add
    /// throw for a duplicate key, so each grading run needs a new instance.
    /// </summary>
    class question_155585
    {
        //Report.
        private double totalScore = 0;

        //File.
        const string user_file = @"book.xlsx";
        const string source_file = @"book.xlsx";
        const string answer_file = @"book.xlsx";

        //OpenXml.
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        /// <summary>
        /// Check opens this only after user_doc has opened, then closes it and sets it to null once
        /// every score point has run.
        /// </summary>
        SpreadsheetDocument answer_doc;

        //Availability.
        public string Availability()
        {
            // Returns a fixed string without checking any file or document.
            return "available";
        }

        //Main.
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //Open.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
            // The answer workbook is opened only inside the user branch, so a user file that fails
            // to open leaves both documents unopened and skips every score point; the result then
            // still carries Score 0 and Count 0.
            if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
            {
                //score point 1.1		
				try			
				{			
					// The lambda reads from its doc parameter, not from user_doc or answer_doc, so
					// the same extraction applies to whichever document CheckCustomProperties
					// passes in. It records A1's horizontal alignment under the Alignment
					// element's local name, "alignment", then adds one entry per pair returned by
					// GetPrs.GetCellMerged for A1:I1.
					ScorePoint score_point_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
                        var cell_A1 = Common.GetCell(ref doc, "期中考试成绩表", "A1");
                        if (cell_A1 != null && cell_A1.StyleIndex != null)
                        {
                            // StyleIndex is the cell's position in CellFormats; ElementAt throws
                            // when the index is past the end, and the catch below turns that into
                            // a 1.1 exception message instead of ending the run.
                            int style = int.Parse(cell_A1.StyleIndex.ToString());
                            var cellformat_A1 = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(style);
                            //Get A1 alignment.
                            if (cellformat_A1 != null && cellformat_A1.Alignment != null && cellformat_A1.Alignment.Horizontal != null)
                            {
                                // Only a format with an explicit horizontal setting adds this key,
                                // so a cell with no StyleIndex or no horizontal alignment leaves
                                // no "alignment" entry at all.
                                values.Add(cellformat_A1.Alignment.LocalName, cellformat_A1.Alignment.Horizontal.ToString());
                            }
                        }
                        //Get the merged cells.
                        var mergedCells = GetPrs.GetCellMerged(ref doc, "期中考试成绩表", "A1:I1");
                        foreach (var mergedCell in mergedCells)
                        {
                            // JObject.Add rejects a key that is already present, so a pair from
                            // GetCellMerged whose key matches an earlier entry throws and is
                            // reported through this point's catch.
                            values.Add(mergedCell.Key, mergedCell.Value);
                        }
                    }, CheckPrs.CheckMode.Equal));
                    score_point_1_1.setDescription("“期中考试成绩表”工作表中，A1:I1单元格应合并居中");
                    score_point_1_1.setSolution("同上。");
                    score_point_1_1.setTotalScore(1.3);
                    score_point_1_1.setWrongInfoTemplet("当前“期中考试成绩表”A1:I1未合并为1个单元格");
                    score_point_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					// Result, score and messages are recorded in that order inside the try; if a
					// later step throws, data can already hold this point's entry while totalScore
					// does not include its score.
					data.Add(score_point_1_1.getResult());
					totalScore += score_point_1_1.getUserScore();


				    foreach (string w in score_point_1_1.getWrongInfo()) {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					// An exception anywhere in this point, including inside the lambda, ends only
					// this point: a message with the point number and the exception text goes to
					// wrongInfo and the next point still runs.
					wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
				}			
		
		
				//score point 1.2			
				try			
				{			
					// CheckCellValueAndFormula makes the comparison cover the cell formulas as well as the
					// displayed values in G3:G24.
					ScorePoint score_point_1_2 = new ScorePoint("1.2", CheckPrs.CheckCellValueAndFormula(ref user_doc, ref answer_doc, "期中考试成绩表", "G3:G24"));
					score_point_1_2.setDescription("“期中考试成绩表”工作表中，总分列的计算结果应正确");
					score_point_1_2.setTotalScore(1.9);
					score_point_1_2.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，总分列计算错误");
					score_point_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_1_2.getResult());
				    totalScore += score_point_1_2.getUserScore();
				    foreach (string w in score_point_1_2.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
				}
		
		
				//score point 1.3			
				try			
				{			
					// Same check as 1.2, applied to H3:H24 instead of G3:G24, with the same 1.9
					// maximum.
					ScorePoint score_point_1_3 = new ScorePoint("1.3", CheckPrs.CheckCellValueAndFormula(ref user_doc, ref answer_doc, "期中考试成绩表", "H3:H24"));
					score_point_1_3.setDescription("“期中考试成绩表”工作表中，平均分列的计算结果应正确");
					score_point_1_3.setTotalScore(1.9);
					score_point_1_3.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，平均分列计算错误");
					score_point_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_1_3.getResult());
				    totalScore += score_point_1_3.getUserScore();
				    foreach (string w in score_point_1_3.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
				}
		
		
				//score point 1.4			
				try			
				{			
					// Unlike 1.2 and 1.3, this uses CheckCellValueAndContainsFormula with the
					// extra argument "RANK", which is the function named in this point's
					// description.
					ScorePoint score_point_1_4 = new ScorePoint("1.4", CheckPrs.CheckCellValueAndContainsFormula(ref user_doc, ref answer_doc, "期中考试成绩表", "I3:I24", "RANK"));
					score_point_1_4.setDescription("“期中考试成绩表”工作表中，名次列应使用RANK函数且计算结果应正确");
					score_point_1_4.setTotalScore(1.9);
					score_point_1_4.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，名次列未使用RANK函数或计算错误");
					score_point_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_1_4.getResult());
				    totalScore += score_point_1_4.getUserScore();
				    foreach (string w in score_point_1_4.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
				}
		
		
				//score point 2.1			
				try			
				{			
					// Points 2.1 and 2.2 run the same CheckCellAlignment over A2:I24 and differ
					// only in the ishor and isver flags, so horizontal and vertical alignment are
					// scored separately at 0.6 each.
					ScorePoint score_point_2_1 = new ScorePoint("2.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "期中考试成绩表", "A2:I24", CheckPrs.CheckMode.Equal, ishor: true, isver: false));
		
					score_point_2_1.setDescription("“期中考试成绩表”工作表中，应设置A2:I24单元格的内容水平居中");
					score_point_2_1.setTotalScore(0.6);
					score_point_2_1.setWrongInfoTemplet("当前“期中考试成绩表”工作表中A2:I24内容未水平居中");
					score_point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_2_1.getResult());
				    totalScore += score_point_2_1.getUserScore();
				    foreach (string w in score_point_2_1.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
				}
		
		
				//score point 2.2			
				try			
				{			
					ScorePoint score_point_2_2 = new ScorePoint("2.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "期中考试成绩表", "A2:I24", CheckPrs.CheckMode.Equal, ishor: false, isver: true));
					score_point_2_2.setDescription("“期中考试成绩表”工作表中，应设置A2:I24单元格的内容垂直居中");
					score_point_2_2.setTotalScore(0.6);
					score_point_2_2.setWrongInfoTemplet("当前“期中考试成绩表”工作表中A2:I24内容未垂直居中");
					score_point_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_2_2.getResult());
				    totalScore += score_point_2_2.getUserScore();
				    foreach (string w in score_point_2_2.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
				}
		
		
				//score point 2.3			
				try			
				{			
					ScorePoint score_point_2_3 = new ScorePoint("2.3", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "期中考试成绩表",1,9, CheckPrs.CheckMode.Equal, 1.0, 40.0));
					score_point_2_3.setDescription("“期中考试成绩表”工作表中，应设置A:I列的列宽为2厘米");
					score_point_2_3.setSolution("。");
					score_point_2_3.setTotalScore(0.8);
					score_point_2_3.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，表格的列宽设置错误");
					score_point_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_2_3.getResult());
				    totalScore += score_point_2_3.getUserScore();
				    foreach (string w in score_point_2_3.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
				}
		
		
				//score point 2.4			
				try			
				{			
					ScorePoint score_point_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
					   var worksheets = doc.WorkbookPart.Workbook.Sheets;
					   if (worksheets != null)
					   {
						   foreach (Sheet item in worksheets.Elements<Sheet>())
						   {
							   // String.Equals here is ordinal and case-sensitive, so a sheet name
							   // must match character for character to set its key.
							   if (item.Name.ToString().Equals("期中考试成绩表"))
							   {
								   values.Add("期中考试成绩表", true);
							   }
							   else if (item.Name.ToString().Equals("sheet1"))
							   {
								   values.Add("sheet1", true);
							   }
						   }
						   // The JObject indexer returns null for a property that is not there, so
						   // a name not seen in the loop is added as false. A workbook holding
						   // only 期中考试成绩表 yields {期中考试成绩表: true, sheet1: false}. When Sheets is
						   // null, neither key is added.
						   if (values["期中考试成绩表"]==null)
						   {
							   values.Add("期中考试成绩表", false);
						   }
						   if (values["sheet1"] == null)
						   {
							   values.Add("sheet1", false);
						   }
					   }
					}, CheckPrs.CheckMode.Equal));
					score_point_2_4.setDescription("应将工作表“sheet1”重命名为“期中考试成绩表”");
					score_point_2_4.setSolution(" ");
					score_point_2_4.setTotalScore(0.8);
					// The other points look the sheet up by the name 期中考试成绩表, so until the rename
					// is done those lookups find no sheet; this message points the user at that
					// dependency.
					score_point_2_4.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“期中考试成绩表”(需将该点完成后才能检测到前面的操作)");

					score_point_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_2_4.getResult());
				    totalScore += score_point_2_4.getUserScore();
				    foreach (string w in score_point_2_4.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
				}	
		
				//score point 3.1			
				try			
				{			
					ScorePoint score_point_3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
					   var cellsNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc,"期中考试成绩表", new string[] { "H3:H24" });
					   foreach(KeyValuePair<string,JToken> item in cellsNumberingFormatCode)
					   {
						   // Only format codes containing 0.00 but not 0.000 add a true entry.
						   // 0.00 and #,##0.00 pass, while 0.000 and 0.0 add nothing, so a failing
						   // cell shows up as a missing key rather than as false.
						   if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
						   {
							   values.Add(item.Key, true);
						   }
					   }
					}, CheckPrs.CheckMode.Equal));
					score_point_3_1.setDescription("“期中考试成绩表”工作表中，应设置H3:H24区域的单元格数字格式为数值，保留2位小数");
					score_point_3_1.setSolution(" ");
					score_point_3_1.setTotalScore(1.0);
					score_point_3_1.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，H3:H24区域的单元格数字格式设置错误");
					score_point_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_3_1.getResult());
				    totalScore += score_point_3_1.getUserScore();
				    foreach (string w in score_point_3_1.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
				}			
		
		
				//score point 3.2			
				try			
				{			
					ScorePoint score_point_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
						   // Collects only the outer edge of A1:I24: a side is recorded for a cell
						   // only when Common.isInRangess places that cell in the matching edge
						   // row or column. For example, A1 gives A1left and A1top, I24 gives
						   // I24right and I24bottom, A12 gives only A12left, and a bordered
						   // interior cell such as E12 adds nothing.
						   Worksheet worksheet = Common.GetWorksheet(ref doc, "期中考试成绩表");
						   if (worksheet != null)
						   {
						    var sourceRanges= Common.GetCellReferences("A1:I24");
						    foreach (var sourceRange in sourceRanges)
						    {
							    var cell = Common.GetCell(ref worksheet, sourceRange);
							    if (cell != null)
							    {
							        if (cell.StyleIndex != null)
							        {
							            var sourceStyle = int.Parse(cell.StyleIndex.ToString());
							            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
							            var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(sourceStyle);
							            if (cellFormat.BorderId != null)
							            {
							                // BorderId indexes the stylesheet's Borders list the
							                // same way StyleIndex indexes CellFormats; an index
							                // past the end throws from ElementAt and is reported
							                // by this point's catch.
							                var border = stylesheet.Borders.Elements<Border>().ElementAt(int.Parse(cellFormat.BorderId.Value.ToString()));
							                if (border != null && Common.isInRangess("A1:A24", sourceRange))
							                {
							                    // A side without a border element or without a style
							                    // yields null through the ?. chain, so the entry
							                    // exists with a null value instead of being left
							                    // out.
							                    values.Add(sourceRange + "left", border.LeftBorder?.Style?.Value.ToString());
							                }
							                if(border != null && Common.isInRangess("A1:I1", sourceRange)) {
								                values.Add(sourceRange + "top", border.TopBorder?.Style?.Value.ToString());
							                }
							                if (border != null && Common.isInRangess("I1:I24", sourceRange))
							                {
								                values.Add(sourceRange + "right", border.RightBorder?.Style?.Value.ToString());
							                }
							                if (border != null && Common.isInRangess("A24:I24", sourceRange))
							                {
								                values.Add(sourceRange + "bottom", border.BottomBorder?.Style?.Value.ToString());
							                }
							            }
							            else
							            {
							                // A cell with a StyleIndex but no BorderId, or with no
							                // StyleIndex at all, is recorded under its bare
							                // reference as "noBorder", interior cells included;
							                // cells that GetCell does not find add no entry.
							                values.Add(sourceRange, "noBorder");
							            }
							        }
							        else
							        {
							            values.Add(sourceRange, "noBorder");
							        }
							    }
						    }
						}
						}, CheckPrs.CheckMode.Equal));
					score_point_3_2.setDescription("“期中考试成绩表”工作表中，应设置表格A1:I24的外框线为双细线");
					score_point_3_2.setSolution(" ");
					score_point_3_2.setTotalScore(1.3);
					score_point_3_2.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，表格A1:I24的外框线未设置为双细线");
					score_point_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_3_2.getResult());
				    totalScore += score_point_3_2.getUserScore();
				    foreach (string w in score_point_3_2.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
				}			
		
		
				//score point 3.3			
				try			
				{			
					ScorePoint score_point_3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
					   Worksheet worksheet = Common.GetWorksheet(ref doc, "期中考试成绩表");
					   if (worksheet != null)
					   {
					    var sourceRanges= Common.GetCellReferences("B2:H23");
					    foreach (var sourceRange in sourceRanges)
					    {
						    var cell = Common.GetCell(ref worksheet, sourceRange);
						    if (cell != null)
						    {
						        if (cell.StyleIndex != null)
						        {
						            var sourceStyle = int.Parse(cell.StyleIndex.ToString());
						            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
						            var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(sourceStyle);
						            if (cellFormat.BorderId != null)
						            {
						                var border = stylesheet.Borders.Elements<Border>().ElementAt(int.Parse(cellFormat.BorderId.Value.ToString()));
						                if (border != null)
						                {
						                    values.Add(sourceRange + "left", border?.LeftBorder?.Style?.Value.ToString());
						                    values.Add(sourceRange + "top", border?.TopBorder?.Style?.Value.ToString());
						                    values.Add(sourceRange + "right", border?.RightBorder?.Style?.Value.ToString());
						                    values.Add(sourceRange + "bottom", border?.BottomBorder?.Style?.Value.ToString());
						                }
						            }
						            else
						            {
						                // Uses the same bare-reference "noBorder" entry as 3.2, so
						                // a cell without a border format still appears among the
						                // values.
						                values.Add(sourceRange, "noBorder");
						            }
						        }
						        else
						        {
						            values.Add(sourceRange, "noBorder");
						        }
						    }
					    }
					}
					}, CheckPrs.CheckMode.Equal));
					score_point_3_3.setDescription("“期中考试成绩表”工作表中，应设置表格A1:I24的内框线为单细线");
					score_point_3_3.setSolution(" ");
					score_point_3_3.setTotalScore(1.3);
					score_point_3_3.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，A1:I24的内框线未设置为单细线");

					score_point_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_3_3.getResult());
				    totalScore += score_point_3_3.getUserScore();
				    foreach (string w in score_point_3_3.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
				}			
		
		
				//score point 3.4			
				try			
				{			
					ScorePoint score_point_3_4 = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
						Worksheet worksheet = Common.GetWorksheet(ref doc, "期中考试成绩表");
						if (worksheet == null)
						{
							return;
						}
							
						var sourceRanges= Common.GetCellReferences("A1:I24");
						foreach (var sourceRange in sourceRanges)
						{
							// Every reference in A1:I24 gets an entry, defaulting to "none", so
							// missing, unstyled or unfilled cells are still represented; in 3.2
							// and 3.3, by contrast, missing cells add nothing.
							string sourceFillColor = "none";
							var cell = Common.GetCell(ref worksheet, sourceRange);
							if (cell != null)
							{
								if (cell.StyleIndex != null)
								{
									var sourceStyle = int.Parse(cell.StyleIndex.ToString());
									var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
									var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(sourceStyle);
									var fillId = int.Parse(cellFormat.FillId.ToString());
									// Fills belongs to the whole stylesheet, so this return fires
									// at the first styled cell, leaving values with "none" entries
									// only for the cells visited before it.
									if (stylesheet.Fills == null)
									{
										return;
									}

									// FillId indexes the stylesheet's Fills list the same way
									// StyleIndex indexes CellFormats.
									var fill = stylesheet.Fills.Elements<Fill>().ElementAt(fillId);
									if (fill.PatternFill != null && fill.PatternFill.BackgroundColor != null && fill.PatternFill.ForegroundColor.Rgb!=null)
									{
										// The recorded color is the pattern fill's foreground RGB
										// as a string, which for a solid fill is the color Excel
										// displays.
										sourceFillColor = fill.PatternFill.ForegroundColor.Rgb.ToString();
									}
								}
							}
							values.Add(sourceRange, sourceFillColor);
						}
					}, CheckPrs.CheckMode.Equal));
					score_point_3_4.setDescription("“期中考试成绩表”工作表中，应设置表格底纹填充为浅蓝色");
					score_point_3_4.setSolution("。");
					score_point_3_4.setTotalScore(1.3);
					score_point_3_4.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，表格的底纹填充设置错误");
					score_point_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_3_4.getResult());
				    totalScore += score_point_3_4.getUserScore();
				    foreach (string w in score_point_3_4.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
				}
				//score point 4.1			
				try			
				{			
					ScorePoint score_point_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
					   // Stores the JObject returned for chart 1 of the sheet as a nested value
					   // under "chartType" rather than flattening its properties.
					   JObject chartType = GetPrs.GetChartType(ref doc, "期中考试成绩表", 1);
					   values.Add("chartType", chartType);
					}, CheckPrs.CheckMode.Equal));
					score_point_4_1.setDescription("“期中考试成绩表”工作表中，应建立“簇状柱形图”");
					score_point_4_1.setSolution("见解析。");
					score_point_4_1.setTotalScore(1.4);
					score_point_4_1.setWrongInfoTemplet("当前“期中考试成绩表”工作表中未插入“簇状柱形图”");
					score_point_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
		
					data.Add(score_point_4_1.getResult());
				    totalScore += score_point_4_1.getUserScore();
				    foreach (string w in score_point_4_1.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
				}
		
		
				//score point 4.2			
				try			
				{			
					ScorePoint score_point_4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>			
					{			
					   // Because values is passed by ref, assigning here replaces the object
					   // CheckCustomProperties handed in; the caller sees the chart properties
					   // returned by GetChartProperties plus the keys added below, and nothing
					   // that was in the original object.
					   values = GetPrs.GetChartProperties(ref doc,"期中考试成绩表",
							   new List<string>(){"barChart_barDir_val","barChart_grouping_val"});
					   
					   //获取簇状柱形图坐标区域内的内容
					    Worksheet worksheet = Common.GetWorksheet(ref doc, "期中考试成绩表");
						if (worksheet == null)
						{
							return;
						}
					    // Only the first chart part of the sheet's drawing is read, and within it
					    // only the first BarChart; each early return leaves just the properties
					    // fetched above.
					    if (worksheet.WorksheetPart.DrawingsPart != null &&
						    worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
					    {
						    ChartSpace chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault()
						        ?.ChartSpace;
						    if (chartSpace == null || !chartSpace.Elements<Chart>().Any())
						    {
							    return;
						    }

						    var barChart = chartSpace.Descendants<BarChart>().FirstOrDefault();
						    if (barChart == null)
						    {
							    return;
						    }						

						    foreach (var chartseries in
							         barChart.Descendants<NumericPoint>())
						    {
							    // Each cached numeric point's text becomes a key set to true, so
							    // the entries carry the plotted numbers, not range addresses. The
							    // indexer overwrites, so two scores of 85 give a single key "85"
							    // instead of throwing as Add would.
							    values[chartseries.InnerText] = true;
						    }
					    }
					}, CheckPrs.CheckMode.Equal));
					score_point_4_2.setDescription("“期中考试成绩表”工作表中，“簇状柱形图”的数据来源应为“姓名”列（B2:B24）和“数据库”列（E2:E24）");
					score_point_4_2.setSolution("同上");
					score_point_4_2.setTotalScore(1.0);
					score_point_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					score_point_4_2.setWrongInfoTemplet("当前“期中考试成绩表”工作表中簇状柱形图数据来源错误");
					data.Add(score_point_4_2.getResult());
				    totalScore += score_point_4_2.getUserScore();
				    foreach (string w in score_point_4_2.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
				}
		
		
				//score point 4.3			
				try			
				{			
					ScorePoint score_point_4_3 = new ScorePoint("4.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "期中考试成绩表", 1, CheckPrs.CheckMode.Equal, false));
					score_point_4_3.setDescription("“期中考试成绩表”工作表中，图表标题应为“数据库成绩统计图”");
					score_point_4_3.setSolution("同上");
					score_point_4_3.setTotalScore(0.8);
					score_point_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					score_point_4_3.setWrongInfoTemplet("当前“期中考试成绩表”工作表中图表标题设置错误");
					data.Add(score_point_4_3.getResult());
				    totalScore += score_point_4_3.getUserScore();
				    foreach (string w in score_point_4_3.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
				}
		
				//score point 4.4			
				try			
				{			
					ScorePoint score_point_4_4 = new ScorePoint("4.4", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "期中考试成绩表", 1, CheckPrs.CheckMode.Equal));
					score_point_4_4.setDescription("“期中考试成绩表”工作表中，应不显示图例");
					score_point_4_4.setSolution("同上。");
					score_point_4_4.setTotalScore(0.8);
					score_point_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					score_point_4_4.setWrongInfoTemplet("当前“期中考试成绩表”工作表中，未设置不显示图例");
					data.Add(score_point_4_4.getResult());
				    totalScore += score_point_4_4.getUserScore();
				    foreach (string w in score_point_4_4.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
				}		
		
		
				//score point 4.5			
				try			
				{			
					ScorePoint score_point_4_5 = new ScorePoint("4.5", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "期中考试成绩表", 1, CheckPrs.CheckMode.Equal,0,99,0,99));
					score_point_4_5.setDescription("“期中考试成绩表”工作表中，图表应置于在A26:I42单元格区域");
					score_point_4_5.setSolution("同上。");
					score_point_4_5.setTotalScore(1.3);
					score_point_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					score_point_4_5.setWrongInfoTemplet("当前“期中考试成绩表”工作表中图表的位置错误");
					data.Add(score_point_4_5.getResult());
				    totalScore += score_point_4_5.getUserScore();
				    foreach (string w in score_point_4_5.getWrongInfo())
				    {
				        wrongInfo.Add(w);
				    }
				}
				catch (Exception e)
				{
					wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
				}		
			    // The answer document is closed inside the branch that opened it and the user
			    // document just after, so both are released before results are built; nulling the
			    // fields leaves no closed document referenced.
			    answer_doc.Close();
			    answer_doc = null;
            }
            user_doc.Close();
            user_doc = null;
            }
            //Result.
            if (data.HasValues)
            {
                // data is added only when at least one point reached data.Add, and OpenDocErrors
                // and WrongInfo likewise appear only when non-empty, so readers of the result must
                // allow for absent keys.
                results.Add("data", data);
            }

            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            
            // Score is the running sum of getUserScore over the points that got that far; the
            // maximums set in this file total 20.0 over 17 points. Count is data.Count, so it is
            // at most 17, and it is 0 when either document failed to open.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            
            return results;
        }	
		/// <summary>
		/// These initializers run when the instance is constructed, before any call to Check, so
		/// their position after Check has no effect on the order.
		/// </summary>
		JObject results = new JObject();
		JArray data = new JArray();
		JArray openDocErrors = new JArray();
		JArray wrongInfo = new JArray();
    }
}
